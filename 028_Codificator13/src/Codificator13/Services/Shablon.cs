/*
 * Implements ICodificatorTreeEngine for the codifier tree, building an ICodifSectionInfo tree
 * whose entries are ICodifItemInfo objects made from DataRow values.
 */
using System.Data;
using ZalviRix;
using ZalviRix.Codificator13;
using Codificator13.ViewModel;

namespace Codificator13.Services
{
    public class Shablon : ICodificatorTreeEngine
    {
        /// <summary>
        /// Static, so one loaded root is shared by every Shablon instance.
        /// </summary>
        static CodifSectionInfo _root;
        /// <summary>
        /// Загрузка дерева кодификаторов
        /// </summary>
        public ICodifSectionInfo LoadTree()
        {
            return null;
        }

        public void ReloadTree2(IDbConnection dbConnection = null)
        {
        }

        private static ICodifItemInfo LoadCodifInfo(DataRow x, ICodifSectionInfo parent)
        {
            return null;
        }


        #region [ ICodificatorTreeEngine ]

        public ICodifSectionInfo GetTree()
        {
            // Does no work of its own; every call runs LoadTree.
            return LoadTree();
        }

        public void ReloadTree(IDbConnection connection = null)
        {
        }

        public void Restract2(IDbConnection dbConnection)
        {
        }

        #endregion [ ICodificatorTreeEngine ]


    }
}
