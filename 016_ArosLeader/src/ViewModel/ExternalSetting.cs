/*
 * The settings handed to an external part of the program (the technical part's plugin): the row
 * and parameter it opens on, the user, and the program database's connection string its helpers
 * use.
 */
using System;

namespace ArosLeader.ViewModel
{
    public class ExternalSetting
    {
        public static ExternalSetting Instance { get; } = new ExternalSetting();

        public int CodeParametrId { get; set; }

        public Guid? RowId { get; set; }

        public string UserName { get; set; } = Environment.UserName;
    }
}
