using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Provides access to Play Games Events. This class must only be used when signed into the PGS
    /// service. Events are in Beta a may change on short notice. Applications should only use
    /// Events for scorekeeping and debugging until the feature becomes stable.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Retrieves the event metadata for all events accessible to the currently signed in
        /// player.
        /// </summary>
        /// <param name="source">If this is <see cref="DataSource.ReadCacheOrNetwork" /> then the
        /// data will be retrieved from the network if no cached data is available. Otherwise the
        /// cached data will be returned.</param>
        /// <param name="callback">
        /// A callback that receives the Request object.
        /// </param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Retrieves a single event by it's id.
        /// </summary>
        /// <param name="source">If this is <see cref="DataSource.ReadCacheOrNetwork" /> then the
        /// data will be retrieved from the network if no cached data is available. Otherwise the
        /// cached data will be returned.</param>
        /// <param name="eventId">The eventId to get the metadata for.</param>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increment the event associated with <paramref name="eventId" />.
        /// </summary>
        /// <returns>The client.</returns>
        /// <param name="eventId">The eventId to get the metadata for.</param>
        /// <param name="stepsToIncrement">The number of steps to increment by. Must be non-negative.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
