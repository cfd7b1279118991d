// Stand-in for the Azure Media Services client library (Microsoft.WindowsAzure.MediaServices.Client),
// which no registry serves. Only the members the model calls are here. The media account is a local
// folder: each sub-folder is an asset, its files are the asset files. Access policies and locators
// live in the context; a locator's path is the URI of the asset's folder.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace Microsoft.WindowsAzure.MediaServices.Client
{
    public enum AccessPermissions { None = 0, Read = 1, Write = 2, Delete = 4, List = 8 }

    public enum LocatorType { None = 0, Sas = 1, OnDemandOrigin = 2 }

    public interface IAssetFile { string Name { get; } }

    public interface IAsset
    {
        string Name { get; }
        IQueryable<IAssetFile> AssetFiles { get; }
    }

    public interface IAccessPolicy
    {
        string Name { get; }
        TimeSpan Duration { get; }
        AccessPermissions Permissions { get; }
    }

    public interface ILocator
    {
        string Name { get; }
        string Path { get; }
        DateTime? StartTime { get; }
        IAccessPolicy AccessPolicy { get; }
        DateTime ExpirationDateTime { get; }
        void Delete();
    }

    /// <summary>
    /// The media account. Its folder is the "MediaServicesRoot" application setting, or else the
    /// account name taken as a path.
    /// </summary>
    public class CloudMediaContext
    {
        private readonly string root;

        public CloudMediaContext(string accountName, string accountKey)
        {
            root = ConfigurationManager.AppSettings["MediaServicesRoot"] ?? accountName;
            AccessPolicies = new AccessPolicyBaseCollection();
            Locators = new LocatorBaseCollection();
        }

        public IQueryable<IAsset> Assets
        {
            get
            {
                if (string.IsNullOrEmpty(root) || !Directory.Exists(root))
                    return Enumerable.Empty<IAsset>().AsQueryable();
                return Directory.GetDirectories(root).Select(d => (IAsset)new Asset(d)).ToList().AsQueryable();
            }
        }

        public AccessPolicyBaseCollection AccessPolicies { get; private set; }

        public LocatorBaseCollection Locators { get; private set; }

        private class Asset : IAsset
        {
            private readonly string folder;

            public Asset(string folder) { this.folder = folder; }

            public string Name { get { return System.IO.Path.GetFileName(folder); } }

            public string Folder { get { return folder; } }

            public IQueryable<IAssetFile> AssetFiles
            {
                get { return Directory.GetFiles(folder).Select(f => (IAssetFile)new AssetFile(System.IO.Path.GetFileName(f))).ToList().AsQueryable(); }
            }
        }

        private class AssetFile : IAssetFile
        {
            public AssetFile(string name) { Name = name; }
            public string Name { get; private set; }
        }

        private class AccessPolicy : IAccessPolicy
        {
            public string Name { get; set; }
            public TimeSpan Duration { get; set; }
            public AccessPermissions Permissions { get; set; }
        }

        private class Locator : ILocator
        {
            public string Name { get; set; }
            public string Path { get; set; }
            public DateTime? StartTime { get; set; }
            public IAccessPolicy AccessPolicy { get; set; }
            public LocatorBaseCollection Collection { get; set; }
            public DateTime ExpirationDateTime { get { return (StartTime ?? DateTime.Now).ToUniversalTime() + AccessPolicy.Duration; } }
            public void Delete() { Collection.Remove(this); }
        }

        public class AccessPolicyBaseCollection : List<IAccessPolicy>
        {
            public IAccessPolicy Create(string name, TimeSpan duration, AccessPermissions permissions)
            {
                var policy = new AccessPolicy { Name = name, Duration = duration, Permissions = permissions };
                Add(policy);
                return policy;
            }
        }

        public class LocatorBaseCollection : List<ILocator>
        {
            /// <summary>
            /// Grants access to the asset through the policy from startTime on; the path is the
            /// asset folder's URI.
            /// </summary>
            public ILocator CreateLocator(LocatorType locatorType, IAsset asset, IAccessPolicy accessPolicy, DateTime? startTime, string name)
            {
                var folder = (asset as Asset)?.Folder ?? asset.Name;
                var locator = new Locator { Name = name, StartTime = startTime, AccessPolicy = accessPolicy, Collection = this, Path = new Uri(System.IO.Path.GetFullPath(folder)).AbsoluteUri };
                Add(locator);
                return locator;
            }
        }
    }
}
