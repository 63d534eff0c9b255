/*
 * Stored record that links an offer id to a calendar event id and keeps the contract date.
 */
using QuareLix.DataModel.DataBase;
using System;

namespace QuareLix.DataModel {
    class OffersInCalendar : DataBaseBaseObject {
        public int OfferId {
            get; set;
        }
        public string EventId {
            get; set;
        }
        public DateTime ContractDate {
            get; set;
        }
    }
}
