/*
 * Turns a raw parameter description from the API into app-side objects: a Parameter, optional
 * ParamValidationRules and a list of ParamValues. The Parameter constructor drives everything. It
 * copies the base fields, maps the type string to ParameterType, and then reads the optional
 * definition block. That block supplies ordering, display name, flags, validation rules and
 * allowed values, and the constructor builds the nested objects from it. Each class copies its
 * data once at construction and exposes public fields afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public class Parameter
    {
        public string mParamId;
        public string mParamCodename;
        public ParameterType mParamType;
        public string mCurrentValue;
        public int mSortIndex;
        public string mParamDisplayableName;
        public Boolean mIsMandatory;
        public bool mIsReadOnly;
        public ParamValidationRules mParamValidationRules;
        public List<ParamValues> mParamValuesList;

        public Parameter()
        {
            // The list is created here so it is never null, even when the raw-object constructor
            // returns early before reading any values.
            mParamValuesList = new List<ParamValues>();
        }

        /// <summary>
        /// Chains to the default constructor first so that the values list exists. The base fields
        /// are always set. Everything from the definition block is filled only if that block is
        /// present.
        /// </summary>
        public Parameter(parameters p) : this()
        {
            // base params
            mParamId = p.paramId;
            mParamCodename = p.paramName;
            mParamType = ParseParameterType(p.paramType);
            mCurrentValue = p.paramValue;

            // definition - optional part
            if (p.paramDefinition == null) return;
            // Reached only with a non-null paramDefinition. Without one, mSortIndex stays 0, both
            // flags stay false, the display name and validation rules stay null, and the values
            // list stays empty.
            mSortIndex = p.paramDefinition.paramOrderNo;
            mParamDisplayableName = p.paramDefinition.paramComment;
            // The flag is true only for the explicit yes member. Any other enum value counts as
            // not mandatory, and the same holds for read-only below.
            mIsMandatory = p.paramDefinition.isMandatory.Equals(paramDefinitionIsMandatory.yes);
            mIsReadOnly = p.paramDefinition.isReadOnly.Equals(paramDefinitionIsReadOnly.yes);
            // When the definition has no validation rules, mParamValidationRules stays null, so
            // callers must null-check it.
            if (p.paramDefinition.validationRules != null)
                mParamValidationRules = new ParamValidationRules(p.paramDefinition.validationRules);

            // values
            if (p.paramDefinition.values == null) return;
            // Adds one ParamValues per raw value entry, in the order received. A null values array
            // leaves the list empty.
            foreach (var pv in p.paramDefinition.values)
            {
                mParamValuesList.Add(new ParamValues(pv));
            }
        }

        /// <summary>
        /// Compares case-insensitively by upper-casing first, so "money" and "Money" both give
        /// MONEY. Null, empty or any unlisted name gives UNKNOWN rather than throwing.
        /// </summary>
        private ParameterType ParseParameterType(String aType)
        {
            if (String.IsNullOrEmpty(aType)) return ParameterType.UNKNOWN;
            switch (aType.ToUpper())
            {
                case "MSISDN":
                    return ParameterType.MSISDN;
                case "TEXT":
                    return ParameterType.TEXT;
                case "MONEY":
                    return ParameterType.MONEY;
                case "MAC_ADDRESS":
                    return ParameterType.MAC_ADDRESS;
                case "INTEGER":
                    return ParameterType.INTEGER;
                case "DATETIME":
                    return ParameterType.DATETIME;
                case "DATE":
                    return ParameterType.DATE;
                case "RANGE":
                    return ParameterType.RANGE;
                case "VALUE":
                    return ParameterType.VALUE;
                default:
                    return ParameterType.UNKNOWN;
            }
        }
    }


    public class ParamValidationRules
    {
        public string mValidationService;
        public string mRegexpConstraint;
        public int mMinLength;
        public int mMaxLength;

        public ParamValidationRules()
        {
        }

        /// <summary>
        /// Copies the service name, regex constraint and both length limits exactly as received,
        /// with no checks.
        /// </summary>
        public ParamValidationRules(validationRules vr) : this()
        {
            mValidationService = vr.validationService;
            mRegexpConstraint = vr.constraint;
            mMinLength = vr.minLength;
            mMaxLength = vr.maxLength;
        }
    }


    public class ParamValues
    {
        public string mName;
        public string mValue;

        // Range params
        public double mRangeMinValue;
        public double mRangeMaxValue;
        public double mRangeStep;

        // Recharge params
        public double mRechargeBonusAdded;
        public double mRechargeBonusMultiplied;
        public string mRechargeUnit;

        public ParamValues()
        {
            
        }

        /// <summary>
        /// Copies name and value and then fills both the range and recharge fields from the same
        /// raw entry. The fields that do not apply to a given parameter keep whatever the raw
        /// object carries.
        /// </summary>
        public ParamValues(values v) : this()
        {
            mValue = v.value;
            mName = v.valueName;
            // Range
            mRangeStep = v.step;
            // The bounds arrive as strings and are parsed with the invariant culture, so "2.5"
            // reads as 2.5 on any device. A null or unparsable string makes TryParse fail, and the
            // bound becomes 0.
            Double.TryParse(v.maxValue, NumberStyles.Number, CultureInfo.InvariantCulture, out mRangeMaxValue);
            Double.TryParse(v.minValue, NumberStyles.Number, CultureInfo.InvariantCulture, out mRangeMinValue);

            // Recharge
            mRechargeBonusAdded = v.addedValue;
            mRechargeBonusMultiplied = v.exchangeRate;
            mRechargeUnit = v.unit;
        }
    }
}
