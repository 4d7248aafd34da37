// Stands in for the missing CaltabexDatabase.Postgresql library: the registry of the act tables. Its public
// static fields are the tables (ClassTable) and their undo/redo kinds (UndoRedoTableType); both Type
// properties name this class, whose fields the callers read by reflection.
using System;
using UndoRedoCore;

namespace CaltabexDatabase.Postgresql
{
    public static class UnrevealedFieldCompletedCommand
    {
        public static readonly ClassTable Act = new ClassTable("Act");
        public static readonly ClassTable SubAct = new ClassTable("SubAct");
        public static readonly ClassTable Component = new ClassTable("Component");
        public static readonly ClassTable SubComponent = new ClassTable("SubComponent");
        public static readonly ClassTable Resource = new ClassTable("Resource");

        public static readonly UndoRedoTableType ActUndoRedo = new UndoRedoTableType(Act, new UndoRedoCommandType(new Guid("414d16e3-cefe-4cfd-8269-0b0be0538bbd"), new Guid("91dcd3dc-b393-4021-a036-a0078c477502")));
        public static readonly UndoRedoTableType SubActUndoRedo = new UndoRedoTableType(SubAct, new UndoRedoCommandType(new Guid("d5685d31-0905-449f-a109-0b399c349d0f"), new Guid("8ebda92a-f565-4ac9-a569-1d7720f37bce")));
        public static readonly UndoRedoTableType ComponentUndoRedo = new UndoRedoTableType(Component, new UndoRedoCommandType(new Guid("73ea3182-724d-4f97-9aea-445f7c2a34c6"), new Guid("09b1e447-51bd-47d2-8355-b969dd4f9352")));
        public static readonly UndoRedoTableType SubComponentUndoRedo = new UndoRedoTableType(SubComponent, new UndoRedoCommandType(new Guid("20cb470b-b6e9-4f03-8ac7-a0999d6e150e"), new Guid("cf04b096-26aa-4578-a6f5-b2d00461a649")));
        public static readonly UndoRedoTableType ResourceUndoRedo = new UndoRedoTableType(Resource, new UndoRedoCommandType(new Guid("9eb102e8-5e87-4ef9-922c-0d2b8a3af4d4"), new Guid("0553974c-f4f8-472f-8826-208ca91604ec")));

        public static Type TableIdentifiersType
        {
            get { return typeof(UnrevealedFieldCompletedCommand); }
        }

        public static Type TableUndoRedoType
        {
            get { return typeof(UnrevealedFieldCompletedCommand); }
        }
    }
}
