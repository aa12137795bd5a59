using System;
using System.Collections.Generic;
namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// The client for events. You can get this from a standard Play Games client object.
    /// Use the method PlayGamesPlatform.Instance.GetEventsClient()
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Loads all the events.
        /// </summary>
        /// <param name="source">source for the requested events.
        /// Use DataSource.ReadCacheOrNetwork if the events don't need to be current.</param>
        /// <param name="callback">callback invoked with the success result of the operation and the list of events</param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Loads the specified event by id.
        /// </summary>
        /// <param name="eventId">id for the event to fetch.</param>
        /// <param name="source">source for the requested events.
        /// Use DataSource.ReadCacheOrNetwork if the events don't need to be current.</param>
        /// <param name="callback">callback invoked with the success result of the operation and the event data.</param>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the specified event by the number of steps specified.
        /// If the player doesn't have access to the event, this call is silently ignored.
        /// </summary>
        /// <param name="eventId">The event id to increment.</param>
        /// <param name="stepsToIncrement">The number of steps to increment by.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
