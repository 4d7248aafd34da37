/*
 * The tree browser of the object estimates (S_OBJECT, the folders and objects as the composite
 * estimates' S_COMPOSITE): the composite browser over that table, handing on the object entered as
 * the control its object estimate creator builds.
 */
using System;
using System.Windows.Forms;
using CommonDialogsInterfaces.Composite;
using CommonDialogsInterfaces.Object;
using SettingsInterfaces;

namespace BriveTix
{
    public class TreeFormObjectControl : TreeFormCompositeControl
    {
        public TreeFormObjectControl(IObjectListReferenceOptionContainer optionContainer, IObjectEstimateControlCreator objectEstimateControlCreator)
            : base(optionContainer, new ObjectCreator(objectEstimateControlCreator), "S_OBJECT", "Объектные сметы")
        {
        }

        /// <summary>The object estimate's control, built where the composite browser builds its own.</summary>
        private class ObjectCreator : ICompositeEstimateControlCreator
        {
            private readonly IObjectEstimateControlCreator _creator;

            internal ObjectCreator(IObjectEstimateControlCreator creator)
            {
                _creator = creator;
            }

            public Control CreateCompositeEstimateControl(Guid idEst, Guid idParent, bool Readonly, out bool noWay)
            {
                return _creator.CreateObjectEstimateControl(idEst, idParent, Readonly, out noWay);
            }

            IDialogCreatorComposite ICompositeEstimateControlCreator.DialogCreator
            {
                get { return null; }
            }
        }
    }
}
