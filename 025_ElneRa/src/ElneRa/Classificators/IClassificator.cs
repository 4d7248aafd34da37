/*
 * A classificator with a settable Guid and name.
 */
using System;

namespace ElneRa.Classificators
{
    public interface IClassificator
    {
        Guid Id { get; set; }   
        String Name { get; set; }
    }
}
