/*
 * Defines a mutable value type that holds one charge record as plain fields behind get/set
 * properties, and a reference type beside it. No property checks or converts its value, so each
 * setter stores exactly what it is given and each getter returns it unchanged. No order of calls
 * is required, and properties may be set in any order.
 */
namespace BrisaZo.Charge;

using System;
using System.Diagnostics;

/// <summary>
/// Because this is a struct, assigning or returning it copies all sixteen fields, so calling a
/// setter on a copy leaves the original untouched. A default instance has an empty Guid, a null
/// parent, null strings, false and zeros.
/// </summary>
public struct DbChargeItem
{
    /// <summary>
    /// Each backing field is hidden from debugger windows so that only its property shows, and
    /// values do not appear twice.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Guid _id;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Guid? _id_parent;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _isGroup;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _type;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _name;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _code;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private double _effortsWorking;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private double _effortsMachinist;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private double _salaryWorking;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private double _salaryMachinist;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private double _machine;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private double _equipment;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private double _mainMaterial;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private double _material;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private double _transportation;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private double _otherDirectCost;
    public Guid Id { get { return _id; } set { _id = value; } }

    /// <summary>
    /// Being nullable, a default item has no parent value, and HasValue tells whether one was set.
    /// </summary>
    public Guid? IdParent { get { return _id_parent; } set { _id_parent = value; } }

    public bool IsGroup { get { return _isGroup; } set { _isGroup = value; } }

    /// <summary>
    /// Any int is accepted, since no range is checked here.
    /// </summary>
    public int Type { get { return _type; } set { _type = value; } }

    public string Name { get { return _name; } set { _name = value; } }

    public string Code { get { return _code; } set { _code = value; } }

    public double EffortsWorking { get { return _effortsWorking; } set { _effortsWorking = value; } }

    public double EffortsMachinist { get { return _effortsMachinist; } set { _effortsMachinist = value; } }

    public double SalaryWorking { get { return _salaryWorking; } set { _salaryWorking = value; } }

    public double SalaryMachinist { get { return _salaryMachinist; } set { _salaryMachinist = value; } }

    public double Machine { get { return _machine; } set { _machine = value; } }

    public double Equipment { get { return _equipment; } set { _equipment = value; } }

    public double MainMaterial { get { return _mainMaterial; } set { _mainMaterial = value; } }

    public double Material { get { return _material; } set { _material = value; } }

    public double Transportation { get { return _transportation; } set { _transportation = value; } }

    public double OtherDirectCost { get { return _otherDirectCost; } set { _otherDirectCost = value; } }
}

/// <summary>
/// Unlike DbChargeItem, this is a reference type, so passing an instance shares it rather than
/// copying it.
/// </summary>
public class DbChargesList
{
}
