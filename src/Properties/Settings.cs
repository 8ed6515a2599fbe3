using System;
using System.Configuration;

namespace Garvevia.Properties {
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// Mono writes a user setting that was never assigned as an empty value, which reads back
        /// wrong at the next start: there each user setting is assigned its own value first.
        /// </summary>
        public override void Save() {
            if (Type.GetType("Mono.Runtime") != null)
                foreach (SettingsProperty p in Properties)
                    if (p.Attributes[typeof(UserScopedSettingAttribute)] != null)
                        this[p.Name] = this[p.Name];
            base.Save();
        }
    }
}
