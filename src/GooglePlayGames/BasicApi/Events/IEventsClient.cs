using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// The Events API.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Asynchronously loads all events for the player
        /// 
        /// Callback called when events are fetched. The first argument passed
        /// will be a <see cref="ResponseStatus"/> indicating the result of the operation.
        /// The second is a list of events fetched.  If the first argument
        /// does not indicate success, the second argument will be null
        /// </summary>
        void FetchAllEvents(
            DataSource source,
            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Asynchronously loads the event with the given id.
        /// 
        /// Callback called once loaded. The first argument passed
        /// will be a <see cref="ResponseStatus"/> indicating the result of the operation.
        /// The second is the <see cref="IEvent"/> fetched. If the first argument does not
        /// indicate success, the second argument will be null.  If no event with the
        /// provided Id is visible to this player, a success status will be returned
        /// with null data.
        /// </summary>
        void FetchEvent(
            DataSource source,
            string eventId,
            Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments an event by the specified amount of steps.  Note that progress is
        /// uploaded periodically, so the number of steps for an event might not be
        /// reflected immediately in the values loaded using <see cref="FetchEvent"/> or
        /// <see cref="FetchAllEvents"/>.
        /// </summary>
        /// <param name="eventId">Event id.</param>
        /// <param name="stepsToIncrement">Steps to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
