namespace Opc.Ua
{
    /// <summary>
    /// A location sample.
    /// </summary>
    /// <param name="Position">The current position, or <c>null</c> if the backend
    /// supplies no position (e.g. an inertial measurement unit).</param>
    /// <param name="Orientation">The current attitude, or <c>null</c> if the backend
    /// supplies no attitude.</param>
    /// <param name="Labels">The locations referenced by this sample (roads,
    /// intersections, station names, ...), or a default <see cref="ArrayOf{T}"/>
    /// when none are referenced.</param>
    /// <param name="StatusCode">Health of the backend at sample time.</param>
    /// <param name="SourceTimestamp">Timestamp from the underlying source (e.g. the GPS/NMEA sentence), or a default <see cref="DateTimeUtc"/> if unavailable.</param>
    /// <param name="SourceId">An optional identifier from the underlying source.</param>
    public readonly record struct GeoLocationSample(
        GeoPosition? Position,
        GeoOrientation? Orientation,
        ArrayOf<string> Labels,
        StatusCode StatusCode,
        DateTimeUtc SourceTimestamp,
        string? SourceId = null)
    {
        /// <summary>
        /// A healthy sample with a position.
        /// </summary>
        /// <param name="position">The current position.</param>
        /// <param name="sourceTimestamp">The optional source timestamp.</param>
        public static GeoLocationSample Good(
            GeoPosition position,
            DateTimeUtc sourceTimestamp = default)
            => new(position, null, default, StatusCodes.Good, sourceTimestamp);

        /// <summary>
        /// A healthy sample with a position and orientation.
        /// </summary>
        /// <param name="position">The current position.</param>
        /// <param name="orientation">The current orientation.</param>
        /// <param name="sourceTimestamp">The optional source timestamp.</param>
        public static GeoLocationSample Good(
            GeoPosition position,
            GeoOrientation orientation,
            DateTimeUtc sourceTimestamp = default)
            => new(position, orientation, default, StatusCodes.Good, sourceTimestamp);

        /// <summary>
        /// A healthy sample identifying referenced locations without a position
        /// (e.g. the upcoming streets for a route backend).
        /// </summary>
        /// <param name="labels">The referenced location labels.</param>
        /// <param name="sourceTimestamp">The optional source timestamp.</param>
        public static GeoLocationSample Good(
            ArrayOf<string> labels,
            DateTimeUtc sourceTimestamp = default)
            => new(null, null, labels, StatusCodes.Good, sourceTimestamp);

        /// <summary>
        /// A sample indicating the backend could not provide a usable value.
        /// </summary>
        /// <param name="statusCode">The non-good status code describing the unavailability.</param>
        /// <param name="sourceTimestamp">The optional source timestamp.</param>
        public static GeoLocationSample Unavailable(
            StatusCode statusCode,
            DateTimeUtc sourceTimestamp = default)
            => new(null, null, default, statusCode, sourceTimestamp);

        /// <summary>
        /// Gets the source timestamp, or <see cref="DateTimeUtc.Now"/> if unavailable.
        /// </summary>
        public DateTimeUtc GetEffectiveSourceTimestamp()
            => SourceTimestamp == DateTimeUtc.MinValue
                ? DateTimeUtc.Now
                : SourceTimestamp;
    }

    /// <summary>
    /// A geographic position.
    /// </summary>
    /// <param name="Latitude">Latitude in degrees.</param>
    /// <param name="Longitude">Longitude in degrees.</param>
    /// <param name="Height">Height in metres, if known.</param>
    /// <param name="Accuracy">Accuracy in metres, if known.</param>
    /// <param name="Floor">Building floor, if supplied.</param>
    /// <param name="EpsgCode">EPSG code of the reference system, if supplied.</param>
    public readonly record struct GeoPosition(
        double Latitude,
        double Longitude,
        double? Height = null,
        double? Accuracy = null,
        float? Floor = null,
        uint? EpsgCode = null);

    /// <summary>
    /// An orientation, as Tait-Bryan angles in degrees.
    /// </summary>
    /// <param name="A">First angle (magnetic heading / yaw).</param>
    /// <param name="B">Second angle (roll).</param>
    /// <param name="C">Third angle (pitch).</param>
    public readonly record struct GeoOrientation(
        double A,
        double B,
        double C);
}
