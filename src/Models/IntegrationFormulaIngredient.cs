/*
 * Carries one ingredient line of a formula as a data contract with no logic. FormulaId links the
 * line to a formula by that key, and each of the seven properties is a DataMember.
 */
using System.Runtime.Serialization;

namespace AltaVel.Integration.Models
{
    [DataContract]
    public class IntegrationFormulaIngredient
    {
        [DataMember]
        public int ChemicalId { get; set; }

        [DataMember]
        public int FormulaId { get; set; }

        [DataMember]
        public string ChemicalName { get; set; }

        [DataMember]
        public string Form { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
