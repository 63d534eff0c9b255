/*
 * Stored record of a policy number together with its DateFrom and DateTo bounds.
 */
using QuareLix.DataModel.DataBase;
using System;

namespace QuareLix.DataModel {
    class PolicyNumberDataBaseObject : DataBaseBaseObject {
        public DateTime DateFrom {
            get; set;
        }
        public DateTime DateTo {
            get; set;
        }
        public string PolicyNumber {
            get; set;
        }
    }
}
