/*
 * Requests the product catalogue for a number, with prices included, and keeps the raw reply. It
 * offers several views of that reply: a lookup of one product, three category-grouped maps, and a
 * filtered category list. Each view rebuilds its result from the stored reply on every read, so
 * nothing is cached between calls. All of them return null until SetOutData has stored a non-null
 * reply with a product array. Grouping relies on FindCategories to resolve a product's category
 * ids into Category keys. It also relies on Category's equality, which compares id and subcategory
 * only.
 */
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public class GetProductData : ApiBaseObject
    {
        private getProductDataAPIOut mOutRawObject;

        public GetProductData(string lMsisdn)
            : base(GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_PRODUCT_DATA;
            // Unlike a request built with CacheEnabled = false, this one keeps ApiConfiguration's
            // defaults.
            ApiDataConfiguration = new ApiConfiguration();

            // The getPrices flag is sent together with its Specified flag so the reply carries
            // price data. That data feeds the gross amount of each Product.
            getProductDataAPIIn ro = new getProductDataAPIIn
            {
                @object = _rawObject as @object,
                getPrices = true,
                getPricesSpecified = true
            };

            _apiDataIn = ro;
        }

        /// <summary>
        /// A fresh reply updates ApiDataError from its result. A cached one only marks the existing
        /// error as cached.
        /// </summary>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var apiData = lOutData as getProductDataAPIOut;
            mOutRawObject = apiData;
            _apiDataOut = apiData;

            if (!lCached)
            {
                if (apiData != null)
                {
                    ApiDataError = new ApiError(apiData.result, ApiDataError);
                }
                return;
            }
            ApiDataError.CachedData = true;
        }

        /// <summary>
        /// True before any reply is stored, and also when the reply lists no products.
        /// </summary>
        public bool IsProductListNullOrEmpty { get { return mOutRawObject == null || mOutRawObject.product == null || mOutRawObject.product.Length == 0; } }

        /// <summary>
        /// Returns the first product whose type and id both match, converted to Product with its
        /// gross price, or a null price when the product has no prices. Returns null when nothing
        /// matches or no reply is stored.
        /// </summary>
        public Product FindProduct(string aProductId, string aPackageId, productProductType aType)
        {
            if (mOutRawObject == null || mOutRawObject.product == null) return null;

            foreach (var product in mOutRawObject.product)
            {
                if (product.productType.Equals(aType) && product.productId.Equals(aProductId))
                {
                    if (aPackageId != null && product.packageId != null && product.packageId.Equals(aPackageId))
                    {
                        return new Product(product.productId, product.packageId, product.productName, product.productShortDesc, product.prices == null ? null : (double?)product.prices.grossAmount,
                            product.status, product.withParams, product.productType, product.availOperation != null ? product.availOperation.ToList() : null);
                    }
                    return new Product(product.productId, product.packageId, product.productName, product.productShortDesc, product.prices == null ? null : (double?)product.prices.grossAmount,
                        product.status, product.withParams, product.productType, product.availOperation != null ? product.availOperation.ToList() : null);
                }
            }
            return null;
        }

        /// <summary>
        /// Ustawienia podzielone na kategorie
        /// </summary>
        public Dictionary<Category, List<Product>> SettingsMap
        {
            get
            {
                // Products without a presentation category are skipped, and so are those flagged
                // as recharge pages with the exact string "yes".
                if (mOutRawObject == null || mOutRawObject.product == null) return null;

                Dictionary<Category, List<Product>> dict = new Dictionary<Category, List<Product>>();

                foreach (var product in mOutRawObject.product)
                {
                    if (product.presentCategory == null) continue;
                    if (product.rechargePage == "yes") continue;

                    // Compares the upper-cased presentCategory with the enum member name, so
                    // "settings" matches SETTINGS. Renaming the enum member would change which
                    // products match.
                    if (PresenceCategory.SETTINGS.ToString().Equals(product.presentCategory.ToUpper()))
                    {
                        // A product whose category ids match no known category gets an empty list
                        // and so appears in no group.
                        var categories = FindCategories(product.category != null ? product.category.ToList() : null, product.subCategory);
                        Product p = new Product(product.productId, product.packageId, product.productName, product.productShortDesc, product.prices == null ? null : (double?)product.prices.grossAmount,
                            product.status, product.withParams, product.productType, product.availOperation != null ? product.availOperation.ToList() : null);
                        // One Product instance is added to the list of every category it belongs
                        // to. The same object can therefore sit in several groups.
                        foreach (var ca in categories)
                        {
                            List<Product> list;
                            if (dict.TryGetValue(ca, out list))
                            {
                                list.Add(p);
                                dict[ca] = list;
                            }
                            else
                            {
                                list = new List<Product> { p };
                                dict.Add(ca, list);
                            }
                        }
                    }
                }

                // The entries are re-read in ascending mSort order into a new dictionary. Category
                // keys that compare equal were already merged into one entry.
                return dict.OrderBy(c => c.Key.mSort).ToDictionary(c => c.Key, c => c.Value);
            }
        }


        /// <summary>
        /// Dodatkowe usługi podzielone na kategorie
        /// </summary>
        public Dictionary<Category, List<Product>> ExtraServicesMap
        {
            get
            {
                if (mOutRawObject == null || mOutRawObject.product == null) return null;

                Dictionary<Category, List<Product>> dict = new Dictionary<Category, List<Product>>();

                foreach (var product in mOutRawObject.product)
                {
                    if (product.presentCategory == null) continue;

                    // Only EXTRA_SERVICES products are grouped here. Unlike SettingsMap,
                    // recharge-page products are not excluded.
                    if (PresenceCategory.EXTRA_SERVICES.ToString().Equals(product.presentCategory.ToUpper()))
                    {
                        var categories = FindCategories(product.category != null ? product.category.ToList() : null, product.subCategory);
                        Product p = new Product(product.productId, product.packageId, product.productName, product.productShortDesc, product.prices == null ? null : (double?)product.prices.grossAmount,
                            product.status, product.withParams, product.productType, product.availOperation != null ? product.availOperation.ToList() : null);
                        foreach (var ca in categories)
                        {
                            List<Product> list;
                            if (dict.TryGetValue(ca, out list))
                            {
                                list.Add(p);
                                dict[ca] = list;
                            }
                            else
                            {
                                list = new List<Product> { p };
                                dict.Add(ca, list);
                            }
                        }
                    }
                }

                return dict.OrderBy(c => c.Key.mSort).ToDictionary(c => c.Key, c => c.Value);
            }
        }

        /// <summary>
        /// pakietów podzielonych na kategorie
        /// </summary>
        public Dictionary<Category, List<Product>> PackagesDictionary
        {
            get
            {
                if (mOutRawObject == null || mOutRawObject.product == null) return null;

                Dictionary<Category, List<Product>> dict = new Dictionary<Category, List<Product>>();
                
                foreach (var product in mOutRawObject.product)
                {
                    // Any product with a non-null presentCategory is grouped, whatever its value,
                    // so this map also holds the settings and extra-service products.
                    if (product.presentCategory == null) continue;

                    var categories = FindCategories(product.category != null ? product.category.ToList() : null, product.subCategory);
                    Product p = new Product(product.productId, product.packageId, product.productName, product.productShortDesc, product.prices == null ? null : (double?)product.prices.grossAmount,
                            product.status, product.withParams, product.productType, product.availOperation != null ? product.availOperation.ToList() : null);
                    foreach (var ca in categories)
                    {
                        List<Product> list;
                        if (dict.TryGetValue(ca, out list))
                        {
                            list.Add(p);
                            dict[ca] = list;
                        }
                        else
                        {
                            list = new List<Product> { p };
                            dict.Add(ca, list);
                        }
                    }
                }

                return dict.OrderBy(c => c.Key.mSort).ToDictionary(c => c.Key, c => c.Value);
            }
        }

        public List<category> CategoriesList
        {
            get
            {
                // Returns null unless both the product array and the category array are present.
                if (mOutRawObject == null || mOutRawObject.product == null || mOutRawObject.categories == null) return null;
                List<category> rList = new List<category>();

                foreach (category category in mOutRawObject.categories)
                {

                    // Keeps a category only if its name is not "grupy" in any letter case and at
                    // least one product lists its id.
                    if (category != null && !category.name.ToLower().Equals("grupy") && mOutRawObject.product.Any(product => product.category != null && product.category.Any(cat => cat.Equals(category.id))))
                    {
                       rList.Add(category);
                    }
                    
                }

                return rList;
            }

        } 

        /// <summary>
        /// Resolves a product's category ids into Category keys. Null ids, or no category table in
        /// the reply, give an empty result.
        /// </summary>
        private IEnumerable<Category> FindCategories(ICollection<string> categoryIds, string aSubCategory)
        {
            List<Category> results = new List<Category>();
            // Every Category built here gets SubCategory.OTHER.
            var subCat = SubCategory.OTHER;

            if (mOutRawObject != null && mOutRawObject.categories != null && categoryIds != null)
            {
                // Walks the categories from highest to lowest sort. For a product in "a" (sort 2)
                // and "b" (sort 5), the result is [b, a]. Two table entries with the same id both
                // match, and they yield equal keys.
                foreach (var category in mOutRawObject.categories.OrderByDescending(c => c.sort))
                {
                    if (categoryIds.Contains(category.id))
                    {
                        results.Add(new Category(category.id, category.name, category.sort, subCat));
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Holds the app-side view of one catalogue entry. The request type and product type are
        /// kept in step by whichever constructor is used.
        /// </summary>
        public class Product
        {
            public string mId;
            public string mPackageId;
            public string mName;
            public string mDescription;
            public productStatus mCurrentStatus;
            public double? mAmmount;
            public productWithParams mWithParams;
            public productProductType mType;
            public productRequestType mRequestType;
            public List<operationStatusStatus> mAvailableOperation; 

            public Product(string mId, string mPackageId, string mName, string mDescription, double? mAmmount, productStatus mCurrentStatus, productWithParams mWithParams, productProductType mType, List<operationStatusStatus> mAvailableOperation)
            {
                this.mId = mId;
                this.mPackageId = mPackageId;
                this.mName = mName;
                this.mDescription = mDescription;
                this.mAmmount = mAmmount;
                this.mCurrentStatus = mCurrentStatus;
                this.mWithParams = mWithParams;
                this.mType = mType;
                this.mAvailableOperation = mAvailableOperation;
                // Derives mRequestType from the product type. A value outside group, recharge and
                // service leaves mRequestType at its default.
                SetRequestTypeFromProductType(mType);
            }

            public Product(string mId, string mPackageId, productRequestType mType)
            {
                this.mId = mId;
                this.mPackageId = mPackageId;
                mRequestType = mType;
                // Used when only id, package and request type are known. Name, description, price,
                // status and operations stay unset, and mType is derived from the request type.
                SetProducttTypeFromRequestType(mType);
            }

            private void SetRequestTypeFromProductType(productProductType productType)
            {
                switch (productType)
                {
                    case productProductType.group:
                        mRequestType = productRequestType.group;
                        break;
                    case productProductType.recharge:
                        mRequestType = productRequestType.recharge;
                        break;
                    case productProductType.service:
                        mRequestType = productRequestType.service;
                        break;
                }
            }

            private void SetProducttTypeFromRequestType(productRequestType requestType)
            {
                switch (requestType)
                {
                    case productRequestType.recharge:
                        mType = productProductType.recharge;
                        break;
                    case productRequestType.service:
                        mType = productProductType.service;
                        break;
                    case productRequestType.group:
                        mType = productProductType.group;
                        break;
                }
            }
        }

        /// <summary>
        /// Acts as a dictionary key in the grouped maps. Name and sort order are carried along but
        /// play no part in equality.
        /// </summary>
        public class Category
        {
            public string mid;
            public string mName;
            public int mSort;
            public SubCategory mSubCategory;

            public Category(string mid, string mName, int mSort, SubCategory mSubCategory)
            {
                this.mid = mid;
                this.mName = mName;
                this.mSort = mSort;
                this.mSubCategory = mSubCategory;
            }

            public override bool Equals(object obj)
            {
                var category = obj as Category;
                if (category == null)
                {
                    return false;
                }
                // Two categories are equal when id and subcategory match, even if their names or
                // sort values differ.
                return mid.Equals(category.mid) && mSubCategory.Equals(category.mSubCategory);
            }

            public override string ToString()
            {
                return "name: " + mName + ", subCat: " + mSubCategory + ", id: " + mid;
            }

            public override int GetHashCode()
            {
                // The hash is built from the same two fields as Equals, so equal keys land in the
                // same bucket.
                return mid.GetHashCode() ^ mSubCategory.ToString().GetHashCode();
            }

        }

        /// <summary>
        /// The member names are compared against the upper-cased presentCategory strings. SETTINGS
        /// and EXTRA_SERVICES are the ones matched in this class.
        /// </summary>
        public enum PresenceCategory
        {
            SETTINGS,
            PACKAGES,
            EXTRA_SERVICES,
            UNKOWN
        }

        /// <summary>
        /// Part of Category equality. Keys built by FindCategories always use OTHER.
        /// </summary>
        public enum SubCategory
        {
            CYCLIC,
            ONE_TIME,
            OTHER,
        }
    }
}
