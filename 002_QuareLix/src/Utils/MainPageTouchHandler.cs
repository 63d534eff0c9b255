/*
 * Routes touch events for the master-detail main page to three child handlers (drawer, navigation
 * bar, detail) kept in that fixed order. Each event goes to the enabled children in turn and stops
 * at the first that returns true, so an earlier handler takes priority over a later one for the
 * same touch. The composite's own IsEnabled switches all routing off. The Change*State methods let
 * the page switch single children on or off by type. Cleanup and touch slop, by contrast, are sent
 * to every enabled child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareLix.Utils.Interfaces;
using QuareLix.View.MOTemplates;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace QuareLix.Utils
{
    public sealed class MainPageTouchHandler : ITouchHandler
    {
        /// <summary>
        /// Built once in the constructor and never replaced. The order of entries is the priority
        /// order.
        /// </summary>
        private readonly List<ITouchHandler> _touchHandlerList;
        public bool IsEnabled { get; set; } = true;
        public List<ITouchHandler> TouchHandlerList => _touchHandlerList;

        /// <summary>
        /// True when any enabled child of the three known types is dragging, and always false while
        /// the composite is disabled.
        /// </summary>
        public bool IsDragging
        {
            get
            {
                if (!IsEnabled)
                {
                    return false;
                }
                else
                {
                    foreach (ITouchHandler touchHandler in _touchHandlerList)
                    {
                        if (!touchHandler.IsEnabled)
                        {
                            continue;
                        }
                        if (touchHandler is DrawerTouchHandler && (touchHandler as DrawerTouchHandler).IsDragging)
                        {
                            return true;
                        }
                        if (touchHandler is NavBarTouchHandler && (touchHandler as NavBarTouchHandler).IsDragging)
                        {
                            return true;
                        }
                        if (touchHandler is DetailTouchHandler && (touchHandler as DetailTouchHandler).IsDragging)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        public MainPageTouchHandler(MOMasterDetailPage page)
        {
            // The detail handler starts disabled and takes part only after
            // ChangeDetailHandlerState(true).
            _touchHandlerList = new List<ITouchHandler>
            {
                new DrawerTouchHandler(page),
                new NavBarTouchHandler(page),
                new DetailTouchHandler(page){IsEnabled = false}
            };
        }

        /// <summary>
        /// The is test switches every matching entry, including entries that are currently
        /// disabled.
        /// </summary>
        public void ChangeNavBarHandlerState(bool isEnabled)
        {
            if (_touchHandlerList == null)
                return;

            foreach (ITouchHandler touchHandler in _touchHandlerList)
            {
                if (touchHandler is NavBarTouchHandler)
                {
                    touchHandler.IsEnabled = isEnabled;
                }
            }
        }

        public void ChangeDrawerHandlerState(bool isEnabled)
        {
            if (_touchHandlerList == null)
                return;

            foreach (ITouchHandler touchHandler in _touchHandlerList)
            {
                if (touchHandler is DrawerTouchHandler)
                {
                    touchHandler.IsEnabled = isEnabled;
                }
            }
        }

        public void ChangeDetailHandlerState(bool isEnabled)
        {
            if (_touchHandlerList == null)
                return;

            foreach (ITouchHandler touchHandler in _touchHandlerList)
            {
                if (touchHandler is DetailTouchHandler)
                {
                    touchHandler.IsEnabled = isEnabled;
                }
            }
        }

        /// <summary>
        /// Matches the exact runtime type, so passing an interface or a base type returns null. It
        /// also returns null when nothing matches.
        /// </summary>
        public ITouchHandler GetTouchHandler(Type handlerType)
        {
            return _touchHandlerList?.FirstOrDefault(x => x.GetType() == handlerType);
        }

        /// <summary>
        /// Unlike the event methods, this reaches every enabled child rather than stopping at the
        /// first.
        /// </summary>
        public void CancelAndCleanupEvent()
        {
            if (!IsEnabled)
            {
                return;
            }

            foreach (ITouchHandler touchHandler in _touchHandlerList)
            {
                if (!touchHandler.IsEnabled)
                {
                    continue;
                }
                touchHandler.CancelAndCleanupEvent();
            }
        }

        public bool OnTouchBegin(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            if (!IsEnabled)
            {
                return false;
            }
            else
            {
                // While the root page's FAB is expanded, a new touch is given to no child.
                if (App.RootPage != null && App.RootPage.IsFabExpanded)
                {
                    return false;
                }

                foreach (ITouchHandler touchHandler in _touchHandlerList)
                {
                    if (!touchHandler.IsEnabled)
                    {
                        continue;
                    }
                    // The first child to claim the touch wins, and later children never see this
                    // begin event.
                    if (touchHandler.OnTouchBegin(p, touchSource))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// There is no FAB check here, so a gesture can end normally even if the FAB expanded after
        /// it began.
        /// </summary>
        public bool OnTouchEnd(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            if (!IsEnabled)
            {
                return false;
            }
            else
            {
                foreach (ITouchHandler touchHandler in _touchHandlerList)
                {
                    if (!touchHandler.IsEnabled)
                    {
                        continue;
                    }
                    // A child that was disabled after its touch began is skipped and does not
                    // receive this end.
                    if (touchHandler.OnTouchEnd(p, touchSource))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool OnTouchHold(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            if (!IsEnabled)
            {
                return false;
            }
            else
            {
                // Applies the same FAB guard as OnTouchBegin.
                if (App.RootPage != null && App.RootPage.IsFabExpanded)
                {
                    return false;
                }

                foreach (ITouchHandler touchHandler in _touchHandlerList)
                {
                    if (!touchHandler.IsEnabled)
                    {
                        continue;
                    }
                    if (touchHandler.OnTouchHold(p, touchSource))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool OnTouchMove(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            if (!IsEnabled)
            {
                return false;
            }
            else
            {
                foreach (ITouchHandler touchHandler in _touchHandlerList)
                {
                    if (!touchHandler.IsEnabled)
                    {
                        continue;
                    }
                    // Returns true as soon as one child reports that it handled the move.
                    if (touchHandler.OnTouchMove(p, touchSource))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sent to every enabled child. Children that are disabled at this moment keep their old
        /// slop.
        /// </summary>
        public void SetTouchSlop(int lTouchSlop)
        {
            if (!IsEnabled)
            {
                return;
            }

            foreach (ITouchHandler touchHandler in _touchHandlerList)
            {
                if (!touchHandler.IsEnabled)
                {
                    continue;
                }
                touchHandler.SetTouchSlop(lTouchSlop);
            }
        }

        /// <summary>
        /// Asks each enabled child in order whether it takes over the current touch, and the first
        /// yes ends the search.
        /// </summary>
        public bool TryToAcceptTheTouch(Point p)
        {
            if (!IsEnabled)
            {
                return false;
            }
            else
            {
                foreach (ITouchHandler touchHandler in _touchHandlerList)
                {
                    if (!touchHandler.IsEnabled)
                    {
                        continue;
                    }
                    if (touchHandler.TryToAcceptTheTouch(p))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
