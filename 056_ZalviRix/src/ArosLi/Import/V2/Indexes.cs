namespace ArosLi.Import.V2
{
    using ZalviRix;

    using System;
    using System.Runtime.CompilerServices;

    #region Uzel

    /// <summary>
    /// Узел индексов
    /// </summary>
    public class mNode
    {
        /// <summary>
        /// Узел
        /// </summary>
        public SExport_LiIndexNode Node = null;
        /// <summary>
        /// Идентификатор
        /// </summary>
        public Guid Id = Guid.Empty;
        /// <summary>
        /// Идентификатор родителя
        /// </summary>
        public Guid IdParent = Guid.Empty;
        /// <summary>
        /// Записано в БД
        /// </summary>
        public bool isWrite = false;

        /// <summary>
        /// Создать класс
        /// </summary>
        /// <param name="node">
        /// Узел
        /// </param>
        /// <param name="id">
        /// Идентификатор
        /// </param>
        /// <param name="idp">
        /// Идентификатора родителя
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
 		public mNode(SExport_LiIndexNode node, Guid id, Guid idp)
        {
            Node = node;
            Id = id;
            IdParent = idp;
        }
    }

    #endregion

    #region Scheme

    /// <summary>
    /// Схема индексов
    /// </summary>
    public class mScheme
    {
        /// <summary>
        /// Схема
        /// </summary>
        public SExport_LiIndexScheme Scheme = null;
        /// <summary>
        /// Идентификатор
        /// </summary>
        public Guid Id = Guid.Empty;
        /// <summary>
        /// Идентификатор родителя
        /// </summary>
        public Guid IdParent = Guid.Empty;
        /// <summary>
        /// Идентификатор резерва
        /// </summary>
        public Guid IdRezerv = Guid.Empty;

        /// <summary>
        /// Создать класс
        /// </summary>
        /// <param name="scheme">
        /// Схема
        /// </param>
        /// <param name="id">
        /// Идентификатор
        /// </param>
        /// <param name="idp">
        /// Идентификатор родителя
        /// </param>
        /// <param name="idr">
        /// Идентификатор резерва
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
 		public mScheme(SExport_LiIndexScheme scheme, Guid id, Guid idp, Guid idr)
        {
            Scheme = scheme;
            Id = id;
            IdParent = idp;
            IdRezerv = idr;
        }
    }

    #endregion
}
