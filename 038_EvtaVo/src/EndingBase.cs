/*
 * One line ending of the reference table REF_ENDING: the record's id, read from the row's ID
 * column by ChangeData.
 */
using System;
using System.Data;

namespace EvtaVo
{
	public class EndingBase
	{
		public Guid id;

		public void ChangeData(DataRow row)
		{
			id = (Guid)row["ID"];
		}
	}
}
