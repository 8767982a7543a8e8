/*
 * Carries one drug formula across a data-contract boundary and holds no logic. Each of its eleven
 * properties is a DataMember, so all of them serialize. FormulaId is the same key name that
 * IntegrationFormulaIngredient and RxFillTransaction carry, and Quantity is a decimal rather than
 * a floating-point value.
 */
using System.Runtime.Serialization;

namespace AltaVel.Integration.Models
{
    [DataContract]
    public class IntegrationDrug
    {
        [DataMember]
        public int FormulaId { get; set; }

        [DataMember]
        public string FormulaName { get; set; }

        [DataMember]
        public string GenericName { get; set; }

        [DataMember]
        public string Form { get; set; }

        [DataMember]
        public string Strength { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }

        [DataMember]
        public string QuantityUnits { get; set; }

        [DataMember]
        public string CommonUses { get; set; }

        [DataMember]
        public string Labeling { get; set; }

        [DataMember]
        public string Instructions { get; set; }

        [DataMember]
        public string TherapeuticClass { get; set; }
    }
}
