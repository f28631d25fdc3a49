// Stand-in for Microsoft's System.Web.Optimization, which no registry here serves.
// Only the members the site calls: BundleTable.Bundles, BundleCollection.Add and IgnoreList.Clear,
// StyleBundle and ScriptBundle with Include. Nothing is bundled or minified.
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
        public void Clear() { }
    }

    public class BundleCollection : List<Bundle>
    {
        private readonly IgnoreList ignoreList = new IgnoreList();
        public IgnoreList IgnoreList { get { return ignoreList; } }
    }

    public class Bundle
    {
        public Bundle(string virtualPath) { }
        public Bundle Include(params string[] virtualPaths) { return this; }
    }

    public class StyleBundle : Bundle { public StyleBundle(string virtualPath) : base(virtualPath) { } }

    public class ScriptBundle : Bundle { public ScriptBundle(string virtualPath) : base(virtualPath) { } }
}
