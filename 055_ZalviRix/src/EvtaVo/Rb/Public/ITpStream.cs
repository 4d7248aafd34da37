/*
 * Wraps a settable Stream and an int Info, and is disposable, so a using block fits.
 */
using System;

namespace EvtaVo.Rb.Public {
  public interface ITpStream : IDisposable {
    System.IO.Stream Stream { get; set; }
    int Info { get; set; }
  }
}
