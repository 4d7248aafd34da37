/*
 * Legacy import of institutions that the importer knows by type: it shows its start text and
 * closes the progress window when the action reports OperationFinished. Nothing in the repository
 * creates one.
 */
using System;

namespace ZalviRix
{
    internal class ArosLegacyGetDepartmentPlanAction
    {
        public event EventHandler OperationFinished;
    }
}
