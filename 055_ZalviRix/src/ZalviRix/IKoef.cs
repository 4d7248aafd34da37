/*
 * Coefficient record with one multiplier per cost component (direct, salaries, machines,
 * materials, equipment, transport and job parts), plus code, names, Guid and an IsItem flag.
 */
using System;

namespace ZalviRix
{
    /// <summary>
    /// Коэффициент
    /// </summary>
    public interface IKoef
    {
        string Code { get; set; }
        string NAME { get; set; }
        string FullName { get; set; }
        double Direct { get; set; }
        double SalaryR { get; set; }
        double SalaryM { get; set; }
        double Machine { get; set; }
        double Material { get; set; }
        double MaterialBas { get; set; }
        double Equipment { get; set; }
        double Transport { get; set; }
        double JobR { get; set; }
        double JobM { get; set; }
        Guid ID { get; set; }
        bool IsItem { get; set; }
    }
}
