/*
 * Receives one of two things from another panel: a code together with the Guid of the root it
 * belongs to, or a bare record Guid. The two calls are independent setters.
 */
using System;
using System.Windows.Forms;
namespace ZalviRix
{
    public interface IxCaltabexRbToEstimateForm
    {
        // интерфейс с методом установки кода в Метод 1100-******-0003
        void SetCode(Guid root, string code);
        // метод 1100-*******-0004
        void SetID(Guid ID);

    }
}
