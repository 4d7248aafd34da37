/*
 * Answers whether the program runs as a demo and whether the user is an administrator, through two
 * delegates held by each instance. The internal constructor supplies the delegates and publishes
 * itself as the shared current instance. Every public instance copies the delegates of whichever
 * instance is current when it is created, so a later change of current does not reach it.
 */
using System;
using System.Security.Principal;

namespace ZalviRix
{
    public sealed class ArosProgramRight
    {
        internal ArosProgramRight(Func<bool> f1, Func<bool> f2)
        {
            GetIsDemo = f1;
            GetIsAlAdministrator = f2;
            Current = this;
        }
        public ArosProgramRight()
        {
            var current = Current;
            if (current != null)
            {
                GetIsDemo = current.GetIsDemo;
                GetIsAlAdministrator = current.GetIsAlAdministrator;
            }
        }
        /// <summary>
        /// The rights as they stand now: a public instance, so it copies the current delegates.
        /// </summary>
        public static ArosProgramRight GetArosRight()
        {
            return new ArosProgramRight();
        }

        private static ArosProgramRight Current
   {   
            get {  return _current; }
   set { _current = value; }
   }

        private Func<bool> GetIsDemo
   {   
            get {  return _getIsDemo; }
   set { _getIsDemo = value; }
   }

        private Func<bool> GetIsAlAdministrator
   {   
            get {  return _getIsAlAdministrator; }
   set { _getIsAlAdministrator = value; }
   }

        /// <summary>
        /// With no delegate, IsDemo reports true and IsAlAdministrator false, so an instance built
        /// before the internal constructor has run behaves as a demo, non-administrator user.
        /// </summary>
        public bool IsDemo
   {   get {  var isDemo = GetIsDemo; return isDemo == null || isDemo(); }
   }

        public bool IsAlAdministrator
   {   get {  var isAdministrator = GetIsAlAdministrator; return isAdministrator != null && isAdministrator(); }
   }

private static ArosProgramRight _current;
        private Func<bool> _getIsDemo;
        private Func<bool> _getIsAlAdministrator;
    }
}
