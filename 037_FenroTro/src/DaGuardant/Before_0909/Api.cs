/*
 * Reads a hardware key's ID through the API in the Before_0909 namespace. The public GetKeyID
 * takes a Conceal, ConcealToCode turns a Conceal into a uint code, and the private GetKeyID works
 * from such a read code. Static flags record local setup, network setup and network logon, all
 * starting false. DaGuardantFinalize also takes a Conceal.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using FenroTro.DaResource;

namespace FenroTro.DaGuardant.Before_0909
{
    internal abstract class Api
    {
        /// <summary>
        /// Set once in the static constructor from the executing assembly. Because it is readonly,
        /// it cannot be reassigned afterwards.
        /// </summary>
        private static readonly global::System.Resources.ResourceManager _ResourceManager;

        /// <summary>
        /// Initialized tracks local setup and Initialized_Net tracks network setup; Logon_Net is
        /// kept separate from network setup.
        /// </summary>
        private static bool Initialized;

        private static bool Initialized_Net;

        private static bool Logon_Net;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DaGuardantFinalize(Conceal eConceal)
        {
            global::FenroTro.DaGuardant._0909.Api.DaGuardantFinalize();
            Initialized = false;
            Initialized_Net = false;
            Logon_Net = false;
        }

        /// <summary>
        /// The older key API goes through the same native library as the 0909 one: local setup
        /// searches the key locally, network setup over the network.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DaGuardantInitialize()
        {
            global::FenroTro.DaGuardant._0909.Api.SetLocalMode();
            Initialized = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DaGuardantInitialize_Net()
        {
            global::FenroTro.DaGuardant._0909.Api.SetRemoteMode();
            Initialized_Net = true;
        }

        /// <summary>
        /// Tries a local key first, then a network one; the read code serves as both access codes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GetKeyID(uint codeRead, out uint id)
        {
            var code = new global::FenroTro.DaGuardant._0909.Api.Conceal(codeRead);
            if (!Logon_Net)
            {
                DaGuardantInitialize();
                if (global::FenroTro.DaGuardant._0909.Api.GetKeyID(code, code, out id)) return true;
            }
            DaGuardantInitialize_Net();
            Logon_Net = global::FenroTro.DaGuardant._0909.Api.GetKeyID(code, code, out id);
            return Logon_Net;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConcealToCode(Conceal eConceal, out uint code)
        {
            code = eConceal.String == null ? 0u
                : global::System.Convert.ToUInt32(eConceal.String, 16) ^ global::System.BitConverter.ToUInt32(eConceal.Guid.ToByteArray(), 0);
        }

        /// <summary>
        /// Because id is out, it is always assigned even when false comes back, so check the
        /// returned bool before using id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetKeyID(Conceal eConceal, out uint id)
        {
            uint codeRead;
            ConcealToCode(eConceal, out codeRead);
            return GetKeyID(codeRead, out id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Api()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Api()
        {
            // The resource manager is built from a type looked up by metadata handle together with
            // this assembly.
            _ResourceManager = global::FenroTro.DaResource.Api.GetResourceManager(global::System.Type.GetTypeFromHandle(typeof(Api).TypeHandle), Assembly.GetExecutingAssembly());
            Initialized = false;
            Initialized_Net = false;
            Logon_Net = false;
        }

        /// <summary>
        /// Carries both a Guid and a string: the code xor-ed with the new Guid, as hex text.
        /// </summary>
        internal struct Conceal
        {
            internal global::System.Guid Guid;

            internal string String;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Conceal(uint code) : this()
            {
                Guid = global::System.Guid.NewGuid();
                String = (code ^ global::System.BitConverter.ToUInt32(Guid.ToByteArray(), 0)).ToString("X8");
            }
        }
    }
}
