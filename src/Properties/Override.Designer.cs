namespace Garvevia.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class for the resources that override the built-in look (the logo).
    /// </summary>
    internal class Override {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Override() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Garvevia.Properties.Override", typeof(Override).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
