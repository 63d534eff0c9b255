/*
 * Stored record of one user taking one offer: user and offer ids, the OfferType, a date, and a
 * CheckDate flag kept with them.
 */
using QuareLix.DataModel.DataBase;
using QuareLix.Enums;
using System;

namespace QuareLix.DataModel {
    public class OneClickOfferAcquisitionTransaction : DataBaseBaseObject {
        public int UserId {
            get; set;
        }

        public int OfferId {
            get; set;
        }

        public OfferType Type {
            get; set;
        }

        public DateTime Date {
            get; set;
        }

        public bool CheckDate {
            get; set;
        }
    }
}
