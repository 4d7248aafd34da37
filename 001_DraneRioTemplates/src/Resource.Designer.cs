namespace DraneRio.Templates {
    using FenroTro;

    public abstract class Resource {
        public static global::System.Resources.ResourceManager GetResourceManager() {
            return FenroTro.DaResource.Api.GetResourceManager(typeof(Resource), System.Reflection.Assembly.GetExecutingAssembly());
        }
    }
}
