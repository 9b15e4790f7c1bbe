/*
 * Maps collection names to numeric resource types and returns localized strings from the resource
 * set that type selects. A caller usually converts a collection name with
 * ResourceTypeFromCollectionName, stores the result in ResourceType, and then calls GetString. The
 * resourceType field is the only state, so GetString reads whichever type was set last.
 */
using System;
using System.Resources;
using ResourceServer.Resources;

namespace ResourceServer
{
    /// <summary>
    /// COM clients see only the IResourceServer interface, because ClassInterfaceType.None
    /// suppresses the generated class interface. Events come from ResourceServerEvents, and the
    /// ProgId allows late-bound creation.
    /// </summary>
    [System.Runtime.InteropServices.Guid("3E9A895E-5089-4145-81B8-BE92F834549F")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(IResourceServer))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(ResourceServerEvents))]
    [System.Runtime.InteropServices.ProgId("Optima.ResourceServer")]
    public class ResourceServer : IResourceServer
    {
        /// <summary>
        /// Defaults to 0, which selects Resources.Resources. Values outside 0–9 make GetString
        /// return an empty string.
        /// </summary>
        protected int resourceType;

        public int ResourceType
        {
            get { return resourceType; }
            set { this.resourceType = value; }
        }

        // udostępnione publiczne metody klasy ResourceServer:
        public ResourceServer()
        {
        }

        /// <summary>
        /// The name is upper-cased before comparison, so matching ignores case. For example,
        /// "cdnconst.kraje" becomes "CDNCONST.KRAJE" and yields 8. An empty name yields 9, any
        /// unlisted name yields 0, and a null name throws on ToUpper.
        /// </summary>
        public int ResourceTypeFromCollectionName(string CollectionName)
        {
            int j = 0;

            CollectionName = CollectionName.ToUpper();

            if (CollectionName == "CDNCONST.WIZARDYPOLA")
            {
                j = 1;
            }
            else if (CollectionName == "CDNCONST.SCHEMOPERATORY")
            {
                j = 2;
            }
            else if (CollectionName == "CDNCONST.TYPYKONT")
            {
                j = 3;
            }
            else if (CollectionName == "CDNCONST.TYPYSCHEM")
            {
                j = 4;
            }
            else if (CollectionName == "CDNCONST.TYPYSZABLONOW")
            {
                j = 5;
            }
            else if (CollectionName == "CDNCONST.WIZSLOWNIKI")
            {
                j = 6;
            }
            else if (CollectionName == "CDNCONST.SCHEMLACZNIKI")
            {
                j = 7;
            }
            else if (CollectionName == "CDNCONST.KRAJE")
            {
                j = 8;
            }
            else if (CollectionName == "")
            {
                j = 9;
            }

            return j;
        }

        /// <summary>
        /// Picks the ResourceManager matching resourceType and looks up Name there.
        /// ResourceManager.GetString returns null for a missing key, while an unmatched type leaves
        /// the initial empty string.
        /// </summary>
        public string GetString(string Name)
        {
            string ret = "";
            switch (resourceType)
            {
                case 0:
                    ret = Resources.Resources.ResourceManager.GetString(Name);
                    break;
                case 1:
                    ret = WizardyPola.ResourceManager.GetString(Name);
                    break;
                case 2:
                    ret = SchemOperatory.ResourceManager.GetString(Name);
                    break;
                case 3:
                    ret = TypyKont.ResourceManager.GetString(Name);
                    break;
                case 4:
                    ret = TypySchem.ResourceManager.GetString(Name);
                    break;
                case 5:
                    ret = TypySzablonow.ResourceManager.GetString(Name);
                    break;
                case 6:
                    ret = WizSlowniki.ResourceManager.GetString(Name);
                    break;
                case 7:
                    ret = SchemLaczniki.ResourceManager.GetString(Name);
                    break;
                case 8:
                    ret = Kraje.ResourceManager.GetString(Name);
                    break;
                case 9:
                    ret = KH.ResourceManager.GetString(Name);
                    break;
            }
            return ret;
        }
    }
}
