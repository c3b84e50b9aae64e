/*
 * Describes one field entry with two required integers (order number and capacity), two required
 * strings (discipline and ground nature) and four optional doubles for size and coordinates. All
 * of them are mapped to camelCase JSON names by Newtonsoft.Json attributes. ToJsonString returns
 * the full serialized form and ToString a short summary.
 */
namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;

    public class FieldType
    {
        /// <summary>
        /// Initializes a new instance of the FieldType class.
        /// </summary>
        public FieldType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FieldType class.
        /// </summary>
        public FieldType
            (
            int orderNumber,
            string discipline,
            int capacity,
            string groundNature,
            double? length = default(double?),
            double? width = default(double?),
            double? latitude = default(double?),
            double? longitude = default(double?)
            )
        {
            OrderNumber = orderNumber;
            Discipline = discipline;
            Capacity = capacity;
            GroundNature = groundNature;
            Length = length;
            Width = width;
            Latitude = latitude;
            Longitude = longitude;
        }

        /// <summary>
        /// OrderNumber and Capacity are plain ints, so an instance made with the parameterless
        /// constructor holds 0 in both rather than null.
        /// </summary>
        [JsonProperty(PropertyName = "orderNumber")]
        public int OrderNumber { get; set; }

        [JsonProperty(PropertyName = "discipline")]
        public string Discipline { get; set; }

        [JsonProperty(PropertyName = "capacity")]
        public int Capacity { get; set; }

        [JsonProperty(PropertyName = "groundNature")]
        public string GroundNature { get; set; }

        /// <summary>
        /// Length, Width, Latitude and Longitude are nullable, and no unit or range is checked, so
        /// any double, including a negative one, is kept exactly as given.
        /// </summary>
        [JsonProperty(PropertyName = "length")]
        public double? Length { get; set; }

        [JsonProperty(PropertyName = "width")]
        public double? Width { get; set; }

        [JsonProperty(PropertyName = "latitude")]
        public double? Latitude { get; set; }

        [JsonProperty(PropertyName = "longitude")]
        public double? Longitude { get; set; }

        /// <summary>
        /// Converts this object to a JSON string.
        /// </summary>
        public string ToJsonString()
        {
            return Serializer.ToJson(this);
        }

        public override string ToString()
        {
            // Leaves out the four nullable measurements and prints ground nature before capacity,
            // which is the reverse of the constructor's argument order.
            return string.Format("OrderNumber: {0} Discpiline {1} GroundNature: {2} Capacity: {3}", OrderNumber, Discipline, GroundNature, Capacity);
        }
    }
}
