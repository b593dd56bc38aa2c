// Java-side stand-in for the lock SDK bound by Calteto.JustInMobile.SDK (com.galtatec.justinmobile.sdk),
// written from its callers in this repository: only LockOpeningParams.getOpeningMode and the Builder's
// constructor, setOpeningMode and build. The builder keeps the opening mode it is given; build() makes
// params that return it.
namespace Java.Interop
{
    /// <summary>
    /// LockOpeningParams and LockOpeningParams$Builder on the Java side.
    /// </summary>
    internal static class JustInMobileSdk
    {
        const string Params = "com/galtatec/justinmobile/sdk/common/LockOpeningParams";
        const string Builder = Params + "$Builder";

        internal static void Register()
        {
            JavaVm.Register(Params)
                .Method("getOpeningMode.()I", (self, a) => self.Fields["openingMode"]);

            JavaVm.Register(Builder)
                .Constructor("()V", (self, a) =>
                {
                    self.Fields["openingMode"] = 0;
                    return null;
                })
                .Method("setOpeningMode.(I)L" + Builder + ";", (self, a) =>
                {
                    self.Fields["openingMode"] = a[0];
                    return self;
                })
                .Method("build.()L" + Params + ";", (self, a) =>
                {
                    var built = new JavaInstance(JavaVm.FindClass(Params));
                    built.Fields["openingMode"] = self.Fields["openingMode"];
                    return built;
                });
        }
    }
}
