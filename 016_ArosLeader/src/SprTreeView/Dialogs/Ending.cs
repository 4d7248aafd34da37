/*
 * Wraps EvtaVo.EndingBase with constructors taking nothing, a Guid stored in the inherited id
 * field, or a DataRow passed to ChangeData. EditItem and EditGroup always return true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ArosLeader.SprTreeView.Dialogs.Group;
using ArosLeader.SprTreeView.Dialogs.Text;

namespace ArosLeader.SprTreeView.Dialogs
{
    public class Ending : EvtaVo.EndingBase
    {
        public Ending() {}
        public Ending( Guid id )
        {
            this.id = id;
        }
        public Ending( DataRow row )
        {
            ChangeData( row );
        }
        public bool EditItem( string mode, int maxNPP )
        {
            return true;
        }
        public bool EditGroup( string mode, Control form )
        {
            return true;
        }
    }
}
