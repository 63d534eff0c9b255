/*
 * Stored record holding a user id, a date and an OfferType. Unlike the acquisition record, it has
 * no offer id.
 */
using QuareLix.DataModel.DataBase;
using QuareLix.Enums;
using System;

namespace QuareLix.DataModel {
    public class OneClickOfferTransaction : DataBaseBaseObject {
        public int UserId {
            get; set;
        }
        public DateTime Date {
            get; set;
        }

        public OfferType Type {
            get; set;
        }
    }
}
