// Stand-in for Microsoft's System.Web.Optimization, which no registry here serves.
// Only the members the site calls: BundleTable.Bundles, BundleCollection.Add and IgnoreList.Clear,
// StyleBundle and ScriptBundle with Include. Bundles are kept as lists of paths; nothing is minified.
using System.Collections.Generic;

namespace System.Web.Optimization
{
    public static class BundleTable
    {
        private static readonly BundleCollection bundles = new BundleCollection();
        public static BundleCollection Bundles { get { return bundles; } }
    }

    public class IgnoreList
    {
        private readonly List<string> patterns = new List<string>();
        public void Clear() { patterns.Clear(); }
    }

    public class BundleCollection : List<Bundle>
    {
        private readonly IgnoreList ignoreList = new IgnoreList();
        public IgnoreList IgnoreList { get { return ignoreList; } }
    }

    public class Bundle
    {
        public Bundle(string virtualPath) { Path = virtualPath; Files = new List<string>(); }
        public string Path { get; private set; }
        public List<string> Files { get; private set; }
        public Bundle Include(params string[] virtualPaths) { Files.AddRange(virtualPaths); return this; }
    }

    public class StyleBundle : Bundle { public StyleBundle(string virtualPath) : base(virtualPath) { } }

    public class ScriptBundle : Bundle { public ScriptBundle(string virtualPath) : base(virtualPath) { } }
}
