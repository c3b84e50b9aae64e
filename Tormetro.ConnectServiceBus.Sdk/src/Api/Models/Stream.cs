namespace Tormetro.ConnectServiceBus.Sdk.Api.Models
{
    using Newtonsoft.Json;


    /// <summary>
    /// Serializable snapshot of a data stream's capabilities and position, carried as JSON; it
    /// holds values only and performs no I/O.
    /// </summary>
    public class Stream
    {
        #region Constructor
        /// <summary>
        /// Parameterless constructor for deserialization; every property starts as null, meaning
        /// unknown rather than false or zero.
        /// </summary>
        public Stream()
        {
        }


        /// <summary>
        /// All arguments are optional and default to null. This is the only public way to set the
        /// four capability flags and Length, because their setters are private.
        /// </summary>
        public Stream(
                /// <summary>
                /// Gets a value indicating whether the current stream support reading.
                /// </summary>
                bool? canRead = default(bool?),
                /// <summary>
                /// Gets a value indicating whether the current stream supports 
                /// seeking.
                /// </summary>
                bool? canSeek = default(bool?),
                /// <summary>
                /// Gets a value that determines whether the current stream can 
                /// time out.
                /// </summary>
                bool? canTimeout = default(bool?),
                /// <summary>
                /// Gets a value indicating whether the current stream supports 
                /// writing.
                /// </summary>
                bool? canWrite = default(bool?),
                /// <summary>
                /// When overridden in a derived class, gets the length, in 
                /// bytes, of the stream.
                /// </summary>
                long? length = default(long?),
                /// <summary>
                /// When overridden in a derived class, gets or sets the 
                /// current position of this stream.
                /// </summary>
                long? position = default(long?),
                /// <summary>
                /// Gets or sets a value, in miliseconds, that determines how 
                /// long the stream will attempt to read before timing out.
                /// </summary>
                int? readTimeout = default(int?),
                /// <summary>
                /// Gets or sets a value, in milliseconds, that determines how 
                /// long the stream will attempt to write before timing out.
                /// </summary>
                int? writeTimeout = default(int?))
        {
            // The capability flags are fixed once this constructor has run; any later change has
            // to come from Newtonsoft.Json when it is set up to use private setters, or from a new
            // instance.
            CanRead = canRead;
            CanSeek = canSeek;
            CanTimeout = canTimeout;
            CanWrite = canWrite;
            Length = length;
            // Position, ReadTimeout and WriteTimeout have public setters, so they may be changed
            // after construction, unlike the flags above.
            Position = position;
            // The timeouts are in milliseconds; no range is enforced here, so negative or zero
            // values are stored unchanged.
            ReadTimeout = readTimeout;
            WriteTimeout = writeTimeout;
        }
        #endregion


        /// <summary>
        /// Gets or sets a value indicating whether the current stream support 
        /// reading.
        /// </summary>
        [JsonProperty(PropertyName = "canRead")]
        public bool? CanRead { get; private set; }


        /// <summary>
        /// Gets or sets a value indicating whether the current stream supports 
        /// seeking.
        /// </summary>
        [JsonProperty(PropertyName = "canSeek")]
        public bool? CanSeek { get; private set; }


        /// <summary>
        /// Gets or sets a value that determines whether the current stream can 
        /// time out.
        /// </summary>
        [JsonProperty(PropertyName = "canTimeout")]
        public bool? CanTimeout { get; private set; }


        /// <summary>
        /// Gets or sets a value indicating whether the current stream supports 
        /// writing.
        /// </summary>
        [JsonProperty(PropertyName = "canWrite")]
        public bool? CanWrite { get; private set; }


        /// <summary>
        /// Gets or sets when overridden in a derived class, gets the length, in 
        /// bytes, of the stream.
        /// </summary>
        [JsonProperty(PropertyName = "length")]
        public long? Length { get; private set; }


        /// <summary>
        /// Gets or sets when overridden in a derived class, gets or sets the 
        /// current position of this stream.
        /// </summary>
        [JsonProperty(PropertyName = "position")]
        public long? Position { get; set; }


        /// <summary>
        /// Gets or sets a value, in miliseconds, that determines how 
        /// long the stream will attempt to read before timing out.
        /// </summary>
        [JsonProperty(PropertyName = "readTimeout")]
        public int? ReadTimeout { get; set; }


        /// <summary>
        /// Gets or sets a value, in milliseconds, that determines how 
        /// long the stream will attempt to write before timing out.
        /// </summary>
        [JsonProperty(PropertyName = "writeTimeout")]
        public int? WriteTimeout { get; set; }
    }
}
