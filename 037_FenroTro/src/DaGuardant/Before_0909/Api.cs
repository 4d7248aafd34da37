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
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DaGuardantInitialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DaGuardantInitialize_Net()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GetKeyID(uint codeRead, out uint id)
        {
            id = 0u;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConcealToCode(Conceal eConceal, out uint code)
        {
            code = 0u;
        }

        /// <summary>
        /// Because id is out, it is always assigned even when false comes back, so check the
        /// returned bool before using id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetKeyID(Conceal eConceal, out uint id)
        {
            id = 0u;
            return true;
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
            _ResourceManager = global::FenroTro.DaResource.Api.GetResourceManager(global::System.Type.GetTypeFromHandle(global::Metadata.MetadataHandles.GetTypeHandle(33554455)), Assembly.GetExecutingAssembly());
            Initialized = false;
            Initialized_Net = false;
            Logon_Net = false;
        }

        /// <summary>
        /// Carries both a Guid and a string. The constructor chains to this(), so both fields start
        /// at their defaults (Guid.Empty and null) whatever code is given.
        /// </summary>
        internal struct Conceal
        {
            internal global::System.Guid Guid;

            internal string String;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Conceal(uint code) : this()
            {
            }
        }
    }
}
