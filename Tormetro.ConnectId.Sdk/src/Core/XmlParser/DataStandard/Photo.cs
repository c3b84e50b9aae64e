/*
 * Wraps an embedded picture as the Photo child element of a person. ValidateInternal requires that
 * the picture be set, and ToString reports the picture's content type.
 */
using System;
using System.Xml.Serialization;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    [Serializable]
    [XmlType(Namespace = "http://tormetro.com/fc")]
    public class Photo : IValidatable
    {
        [XmlElement("PictureEmbedded", typeof(PictureEmbedded), Order = 0)]
        public PictureEmbedded PictureEmbedded { get; set; }

        /// <summary>
        /// A private parameterless constructor; outside code has to use the one below, which takes
        /// the picture.
        /// </summary>
        private Photo()
        {

        }

        public Photo(
            PictureEmbedded pictureEmbedded)
        {
            this.PictureEmbedded = pictureEmbedded;
        }

        public override string ToString()
        {
            // Depends on PictureEmbedded being non-null, the same condition that ValidateInternal
            // enforces.
            return this.PictureEmbedded.contentType;
        }

        public void ValidateInternal()
        {
            if(this.PictureEmbedded == null) { 
                throw new ArgumentNullException(nameof(this.PictureEmbedded));
            }
        }
    }
}
