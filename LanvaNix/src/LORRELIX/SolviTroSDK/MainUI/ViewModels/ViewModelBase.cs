/*
 * Provides the change notification that all bindable models and view models here build on, plus a
 * no-op async Initialize hook and a helper that shows an alert on the app's main page.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Maui.ApplicationModel;
using System.Runtime;

namespace LORRELIX.SolviTroSDK.MainUI.ViewModels
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public virtual Task Initialize(Dictionary<string, object> parameters)
        {
            return Task.CompletedTask;
        }
        /// <summary>
        /// Returns false and raises nothing when the new value equals the stored one by
        /// EqualityComparer&lt;T&gt;.Default. Otherwise it stores the value, runs onChanged, then
        /// notifies, in that order.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value,
            [CallerMemberName] string propertyName = "",
            Action onChanged = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;
            backingStore = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }
        public async Task ShowMessageAsync(string message, string title, string buttonText)
        {
            // Needs Application.Current and its MainPage to be set before the call.
            await Application.Current.MainPage.DisplayAlert(title, message, buttonText);
        }
    }
}
