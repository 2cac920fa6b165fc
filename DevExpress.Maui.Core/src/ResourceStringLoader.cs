/*
 * Looks up localized strings by key through a ResourceManager. The manager is either passed in or
 * created lazily on first lookup from the running application's type: that type's namespace plus
 * ".Resources.DevExpressMaui", in the application's assembly. TryGetString returns false when the
 * manager yields null for a key. Any lookup exception is rethrown as a FileNotFoundException that
 * carries the resource base name.
 */
namespace DevExpress.Maui.Core {
    using System;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Resources;
    using Microsoft.Maui.Controls;
    public class ResourceStringLoader : Localizer.IStringLoader {
        ResourceManager resourceManager;
        ResourceManager ResourceManager {
            get => resourceManager ??= CreateResourceManager();
        }
        public ResourceStringLoader() : this(null) { }
        public ResourceStringLoader(ResourceManager resourceManager) {
            this.resourceManager = resourceManager;
        }
        public virtual bool TryGetString(string key, out string value) {
            try {
                value = ResourceManager.GetString(key);
            } catch (Exception e) {
                // Reading the property again retries creation; if there is still no manager, the
                // message uses an empty name.
                var resourceManagerName = ResourceManager?.BaseName ?? string.Empty;
                throw new FileNotFoundException($"The {resourceManagerName} resource file is not found. Add a resource file to your project's Resource folder. Refer to the https://docs.example/MAUI/404120/localization topic for more information.", e);
            }
            return value != null;
        }
        ResourceManager CreateResourceManager() {
            var assemblyName = Application.Current?.GetType();
            // With no current Application, the field stays null, so the lazy getter tries again on
            // the next lookup.
            if (assemblyName == null)
                return null;
            return new ResourceManager(assemblyName.Namespace + ".Resources.DevExpressMaui", assemblyName.Assembly);
        }
    }
}
