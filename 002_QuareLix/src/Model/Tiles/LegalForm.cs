/*
 * A pair of id and value strings, set directly or together through the two-argument constructor.
 */
namespace QuareLix.Model.Tiles {
    public class LegalForm {
        public string Id { get; set; }
        public string Value { get; set; }

        public LegalForm() { }

        public LegalForm(string id, string value) {
            Id = id;
            Value = value;
        }
    }
}
