using System;

namespace EvtaVo.Rb.Public
{
    ///<summary>
    ///Содержит информацию о записи.
    ///</summary>
	public interface IRbRecordInfo
    {
        /// <summary>
        /// HSC_CODE
        /// </summary>
        string CODE { get; set;}
        /// <summary>
        /// HSC_CODE_SORTED
        /// </summary>
        string CODE_SORTED { get; set; }

        /// <summary>
        /// HSC_CODE_SORTED + TYPE_SYSTEM + 30 * 2 знаков
        /// </summary>
        string CODE_SORTED_TRUE_TYPE_SYSTEM { get;}
        /// <summary>
        /// HSC_FULLNAME
        /// </summary>
        string FULLNAME {get;set;}
        
        /// <summary>
        /// HSC_ID
        /// </summary>
        Guid ID { get;set;}
        
        /// <summary>
        /// HSC_ID_PARENT
        /// </summary>
        Guid ID_PARENT { get;}
        
        /// <summary>
        /// HSC_ID_ROOT
        /// </summary>
        Guid ID_ROOT { get;}
		
        /// <summary>
        /// HSC_IS_SUA
        /// </summary>
        Boolean IsSUA { get; }
        
        /// <summary>
        /// HSC_NAME
        /// </summary>
        string NAME { get; set;}

        /// <summary>
        /// HSC_TYPE YES- группа NO-запись, YES - первый уровень NO-второй уровень
        /// </summary>
        string TYPE { get;}
        
        /// <summary>
        /// HSC_TYPE_SYSTEM
        /// </summary>
        int TYPE_SYSTEM { get; set;}
        
        /// <summary>
        /// HSC_VERS
        /// </summary>
        string VERS { get; set; }
    }
}
