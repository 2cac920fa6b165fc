/*
 * Loads the time zone list once through CalendarService and shares that one pending or finished
 * result with every caller. The semaphore guards creation of a TaskCompletionSource. A background
 * task completes it with the list or the failure, and later calls await that same task.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using LanvaNix.Resources;
using LanvaNix.Services.Models;

namespace LanvaNix.Services
{

    public class UserConfigService
    {
        private readonly SemaphoreSlim _semaphore = new(1, 1);
        /// <summary>
        /// Never reset once created, so a failed load is returned to every later caller.
        /// </summary>
        private TaskCompletionSource<List<SETimeZone>> _timeZonesTask;
        protected CalendarService CalendarService { get; }

        

        public UserConfigService(CalendarService calendarService)
        {

            CalendarService = calendarService ?? throw new ArgumentException(nameof(calendarService));
            

        }

        public virtual async Task LoadUserDataAsync()
        {
            await GetTimeZonesAsync();
        }

        async Task<List<SETimeZone>> GetTimeZonesAsync(CancellationToken cancellationToken = default)
        {

            // If data is already cached, return it
            if (_timeZonesTask != null)
            {
                return await _timeZonesTask.Task;
            }

            // The token only cancels the wait for the semaphore, not the shared load.
            await _semaphore.WaitAsync(cancellationToken);


            try
            {
                // Double-check if another task has populated the cache while waiting
                if (_timeZonesTask == null)
                {
                    _timeZonesTask = new TaskCompletionSource<List<SETimeZone>>();

                    // The load runs outside the lock, so the semaphore is released at once and
                    // callers wait at the final await instead.
                    _ = Task.Run(async () =>
                    {
                        try
                        {
                            var timeZones = await CalendarService.GetTimeZonesAsync(false);

                            

                            _timeZonesTask.SetResult(timeZones);
                        }
                        catch (Exception ex)
                        {
                            _timeZonesTask.SetException(ex);
                        }
                    });
                }
            }
            finally
            {
                _semaphore.Release();
            }

            return await _timeZonesTask.Task;
        }

        



    }
}
