/*
 * Loads Firebase Remote Config values into the shared RemoteConfig.Current object. InitializeAsync
 * first reads bundled defaults from remote_config_defaults.json, hands them to Firebase and copies
 * the resulting values into RemoteConfig.Current, so defaults are in place at once. It then starts
 * a fetch in the background through a Polly retry pipeline built in the constructor. Each fetch
 * attempt copies values again, whether it succeeds or fails. The copy step uses reflection over
 * properties marked with FirebaseRemoteValueAttribute.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using LanvaNix.ExtensionMethods;
using LanvaNix._Common;
using LanvaNix.Services.Firebase;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using Microsoft.Maui.ApplicationModel;
using LanvaNix.Library.Monitoring;
using LanvaNix.Extensions;
using System.Text.Json;
using Converters = LanvaNix.Library.JsonConverters;
using Polly;
using AsyncAwaitBestPractices;

using static LanvaNix.ExtensionMethods.ExceptionExtensions;
using Polly.Retry;
using LanvaNix.Services.Models;
using LanvaNix.Resources;
using LanvaNix.Services.RestApi;
using Microsoft.Maui.Storage;

namespace LanvaNix.Services
{
    public class RemoteConfigService
    {

        protected readonly IFirebaseRemoteConfig remoteConfig;
        protected ResiliencePipeline pipeline;
        /// <summary>
        /// Polly counts retries after the first try, so a fetch can run up to five times in all.
        /// </summary>
        protected const int MaxRetryAttempts = 4;

        public RemoteConfigService(IFirebaseRemoteConfig remoteConfig)
        {
            this.remoteConfig = remoteConfig ?? throw new ArgumentNullException(nameof(remoteConfig));

            SetupRetryMechanism();
        }

        protected void SetupRetryMechanism()
        {
            // Polly's AttemptNumber is zero-based, so the first retry starts at once, the second
            // after 5 seconds and the rest after 10. That adds up to 25 seconds of waiting across
            // four retries. Every exception type is retried.
            var options = new RetryStrategyOptions
            {
                MaxRetryAttempts = MaxRetryAttempts,
                DelayGenerator = static args => args.AttemptNumber switch
                {
                    0 => new(TimeSpan.Zero),
                    1 => new(TimeSpan.FromSeconds(5)),
                    _ => new(TimeSpan.FromSeconds(10)),
                },
                OnRetry = args =>
                {

                    // Attempt number 3 is the last retry, so the failure is reported once rather
                    // than on every retry.
                    if (args.AttemptNumber == (MaxRetryAttempts - 1))
                    {
                        var exception = new Exception("Failed to load remote configurations from Firebase Remote Config service.");

                        exception.ReportNonFatalException();
                    }

                    return new();
                },
                ShouldHandle = new PredicateBuilder().Handle<Exception>()
            };


            pipeline = new ResiliencePipelineBuilder()
                .AddRetry(options)
                .Build();

        }



        /// <summary>
        /// Fetch failures are reported here and rethrown, so the pipeline retries them.
        /// Values are applied either way, so the defaults or last fetched values stay in use.
        /// </summary>
        protected async Task TryLoadRemoteConfigs()
        {
            try
            {
                await remoteConfig.FetchAndRefreshConfigs();
            }
            catch (Exception ex)
            {
                (new Exception("Unable to initialize Firebase remote config", ex)).ReportNonFatalException();
                TryUpdateConfigValues();
                // Rethrowing hands the failure to the pipeline, whose ShouldHandle treats any
                // exception as retryable.
                throw;
            }

            TryUpdateConfigValues();
        }

        protected void TryUpdateConfigValues()
        {
            try
            {
                UpdateConfigValues();
            }
            catch (Exception ex)
            {
                (new Exception("Unable to update config values", ex)).ReportNonFatalException();
            }
        }


        /// <summary>
        /// Any failure to open, read or parse the bundled file is reported and yields an empty
        /// dictionary, so InitializeAsync carries on without defaults.
        /// </summary>
        protected async static Task<Dictionary<string, object>> GetRemoteConfigDefaults()
        {

            try
            {
                using var stream = await FileSystem.OpenAppPackageFileAsync("remote_config_defaults.json");

                using var reader = new StreamReader(stream);

                string jsonConfigContent = reader.ReadToEnd();

                var options = new JsonSerializerOptions { Converters = { new Converters.DictionaryConverter() } };

                return JsonSerializer.Deserialize<Dictionary<string, object>>(jsonConfigContent, options);
            }
            catch (Exception ex)
            {
                ex.ReportNonFatalException();
            }

            return [];

        }


        // Initially reads from remote config and then populates the config model
        public async Task InitializeAsync()
        {

            var defaultConfigs = await
                GetRemoteConfigDefaults();

            try
            {

                // Defaults are set before the first copy, so the getters have values to return
                // before any fetch completes.
                await remoteConfig.SetDefaultsAsync(defaultConfigs);
            }
            catch (Exception ex)
            {
                (new Exception("Unable to set default config values", ex)).ReportNonFatalException();
            }

            // Runs before the fetch starts, so readers of RemoteConfig.Current see defaults while
            // the fetch is pending.
            TryUpdateConfigValues();

            try
            {


                // Not awaited: InitializeAsync returns before the fetch ends. No cancellation is
                // ever requested, and the catch only sees exceptions thrown while starting the
                // call.
                pipeline.ExecuteAsync(async token => await TryLoadRemoteConfigs().WithCancellation(token), CancellationToken.None).SafeFireAndForget();
            }
            catch (Exception ex)
            {
                (new Exception("Unable to load remote config", ex)).ReportNonFatalException();
            }



        }





        /// <summary>
        /// Only string, int, double and bool properties are filled; marked properties of other
        /// types and unmarked properties keep their values. Any exception thrown here is reported
        /// by TryUpdateConfigValues.
        /// </summary>
        protected void UpdateConfigValues()
        {
            var properties = typeof(RemoteConfig).GetProperties();

            foreach (var property in properties)
            {
                var attr = property.GetCustomAttribute<FirebaseRemoteValueAttribute>();
                if (attr != null)
                {
                    var key = attr.Key;

                    if (property.PropertyType == typeof(string))
                    {
                        var value = remoteConfig.GetStringValue(key);
                        property.SetValue(RemoteConfig.Current, value);
                    }
                    else if (property.PropertyType == typeof(int))
                    {
                        var value = remoteConfig.GetIntValue(key);
                        property.SetValue(RemoteConfig.Current, value);
                    }
                    else if (property.PropertyType == typeof(double))
                    {
                        var value = remoteConfig.GetDoubleValue(key);
                        property.SetValue(RemoteConfig.Current, value);
                    }
                    else if (property.PropertyType == typeof(bool))
                    {
                        var value = remoteConfig.GetBoolValue(key);
                        property.SetValue(RemoteConfig.Current, value);
                    }
                }
            }
        }
    }

}
