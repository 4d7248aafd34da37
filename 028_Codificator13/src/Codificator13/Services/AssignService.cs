/*
 * Fills Record objects by reflection when catalogue items are copied, pasted, added, edited into
 * place or built from templates. FillRecord first copies every property from the source record in
 * arg[0]. Then, by DataManager.WhatLoad kind, it turns link-type fields into plain CodeLink Guids,
 * sets IdRoot and IdParent, and takes location, export, Division and Estimate from the target
 * view-model in arg[1]. AssignGoup copies the same item fields between two view-model elements.
 * Property lists are looked up once and kept in static fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using Codificator13.Model;
using Codificator13.ViewModel;
using CommonTypes;
using DaNet25f.Base;
using Microsoft.CSharp.RuntimeBinder;
using xArosLib;
using xArosLib.UserService;
using xArosLib.ViewModel;

namespace Codificator13.Services
{
    public class AssignService
    {
       
        /// <summary>
        /// Built once by FillRecord from Record's properties; AssignGoup keeps its own list of the
        /// element type's properties in elementProp.
        /// </summary>
        static List<PropertyInfo> itemProp=null;
        static List<PropertyInfo> elementProp=null;
        /// <summary>
        /// Item field names. In the Template, Copy and Paste branches, each of them except the
        /// export and location ids is replaced by the CodeLink of its UUIDData value.
        /// </summary>
        static readonly string[] item = new[]
        {
            RecordDbStruct._COL_HASCHILD,
            RecordDbStruct._COL_METHID,
            RecordDbStruct._COL_MTHRC,
            RecordDbStruct._COL_OKPDID,
            RecordDbStruct._COL_ACTUAL,
            RecordDbStruct._COL_LOC_ID,
            RecordDbStruct._COL_LOC_RC,
            RecordDbStruct._COL_EXP_ID,
            RecordDbStruct._COL_PRICE,
            RecordDbStruct._COL_MEDIUM,
            RecordDbStruct._COL_MINIMUM,
            RecordDbStruct._COL_MAXIMUM,
        };

        static List<PropertyInfo> groupProp=null;
        /// <summary>
        /// Group field names; FillRecord builds groupProp from them.
        /// </summary>
        static readonly string[] @group = new[]
        {
            RecordDbStruct._COL_HASCHILD,
            RecordDbStruct._COL_METHID,
            RecordDbStruct._COL_MTHRC,
            RecordDbStruct._COL_OKPDID,
        };

        /// <summary>
        /// Captures the text between square brackets without the brackets: for "ab[cd]e" the match
        /// is "cd".
        /// </summary>
        public static Regex regex = new Regex(@"(?<=\[)(.*[^\]])(?=\])");
        /// <summary>
        /// Copies each cached item property from one element to the other with no conversion; both
        /// objects must be of a type that the cached PropertyInfo list belongs to, or GetValue and
        /// SetValue throw.
        /// </summary>
        public static void AssignGoup(IVM_ComplexityElement from, IVM_ComplexityElement to)
        {
            if (elementProp == null)
                elementProp = from.GetType().GetProperties().Where(i => item.Contains(i.Name)).ToList();
            foreach (PropertyInfo property in elementProp)
            {
                property.SetValue(to, property.GetValue(from, null) , null);
            }
        }
        static List<string> names = null;
        static readonly DataTable table = new DataTable();
        static string[] regions;
        /// <summary>
        /// arg[0] is the source Record and arg[1] the target view-model element; record is
        /// overwritten in place.
        /// </summary>
        public static void FillRecord(DataManager.WhatLoad load, object[] arg, Record record)
        {
            if (groupProp == null)
                groupProp =
                    typeof(Record).GetProperties().Where(i => @group.Contains(i.Name)).ToList();
            if (itemProp == null)
                itemProp = typeof(Record).GetProperties().Where(i => item.Contains(i.Name)).ToList();
            try
            {
                // Copies every settable Record property from arg[0] by name. A DBNull value becomes
                // a fresh Guid's text for Name, false for bool and bool? properties, and null for
                // everything else; a null value is copied as it is.
                foreach (PropertyInfo p in record.GetType().GetProperties().Where(i => i.CanWrite))
                {
                    if (p.GetValue(arg[0], null) is DBNull)
                    {
                        if (p.Name == nameof(Record.Name))
                            p.SetValue(record, Guid.NewGuid().ToString(), null);
                        else 
                            if (p.PropertyType == typeof(bool) || p.PropertyType == typeof(bool?) )
                                p.SetValue(record, false , null);
                        else 
                            p.SetValue(record, null , null);
                    }
                    else
                         p.SetValue(record, p.GetValue(arg[0], null) , null);
                }
                // Identity links are cleared so the filled record does not carry its source's
                // identity.
                record.CodeLink = Guid.Empty;
                record.ClassLink = Guid.Empty;
                // Template and Copy turn each item field into the CodeLink of its UUIDData, or
                // null when the value is not UUIDData. They also clear the export and location ids
                // and the tree position.
                if ((load == DataManager.WhatLoad.Template)|| (load == DataManager.WhatLoad.Copy))
                {
                    foreach (PropertyInfo property in itemProp)
                    {
                        if (!(property.Name == RecordDbStruct._COL_EXP_ID | property.Name == RecordDbStruct._COL_LOC_ID))
                            property.SetValue(record,(property.GetValue(arg[0],null) as UUIDData)?.CodeLink , null);
                        else
                            property.SetValue(record, null , null);
                    }
                    record.IdRoot = Guid.Empty;
                    record.IdParent= Guid.Empty;
                }
                // Copy then restores the source's IdRoot and IdParent, so a copy sits beside its
                // source while a template keeps Guid.Empty.
                if (load==DataManager.WhatLoad.Copy)
                {
                    record.IdRoot = (Guid) (arg[0] as Record).IdRoot;
                    record.IdParent = (Guid) (arg[0] as Record).IdParent;
                }
                // Paste keeps the source's position and field mapping. It then takes the location
                // or export from the paste target when that target's UUID is a VM_Location or a
                // VM_Export.
                if (load == DataManager.WhatLoad.Paste)
                {
                    record.IdRoot = (arg[0] as Record).IdRoot;
                    record.IdParent = (arg[0] as Record).IdParent;
                    foreach (PropertyInfo property in itemProp)
                    {
                        if (!(property.Name == RecordDbStruct._COL_EXP_ID | property.Name == RecordDbStruct._COL_LOC_ID))
                            property.SetValue(record,  (property.GetValue(arg[0], null) as UUIDData)?.CodeLink, null);
                        else
                            property.SetValue(record, null , null);
                    }
                    var x = arg[1] as CVM_SimpleItem;
                    if (x != null)
                    {
                        var loc = x.UUID as VM_Location;
                        if (loc != null)
                        {
                            record.LocationLink = loc.Value.CodeLink;
                            record.Location = loc.Value.CodeRecord;
                        }
                        var exp = x.UUID as VM_Export;
                        if (exp != null)
                        {
                            record.ExportLink = exp.Value.CodeLink;
                            record.Export = exp.Value.CodeRecord;
                        }
                    }
                }
                // For EditTo and Add, the source's location and export are copied only when they
                // differ from the source's own CodeLink. When the source is itself that location or
                // export, the values set in earlier steps stay. Paste keeps what the target gave.
                if ((load == DataManager.WhatLoad.EditTo)||
                    (load == DataManager.WhatLoad.Add))
                {
                    //---решение ложной привязки выдачи(исключить выдачу и площадку как родителей)
                    var uCodeLink = (arg[0] as Record).CodeLink;
                    var uLocationLink = (arg[0] as Record).LocationLink;
                    if (uCodeLink!=uLocationLink)
                    {
                        record.LocationLink = uLocationLink;
                        record.Location = (arg[0] as Record).Location;
                    }
                    var uExportLink = (arg[0] as Record).ExportLink;
                    if (uCodeLink != uExportLink)
                    {
                        record.ExportLink = uExportLink;
                        record.Export = (arg[0] as Record).Export;
                    }
                }
                // Add places the record beside its source.
                if (load == DataManager.WhatLoad.Add)
                {
                    record.IdRoot = (arg[0] as Record).IdRoot;
                    record.IdParent = (arg[0] as Record).IdParent;
                }
                
                // TemplateTo and EditTo put the record under the source. IdRoot comes from the URI
                // path of the target's root model, and IdParent is the source's CodeLink. arg[1]
                // must be a CVM_SimpleItem whose Root is a VM_ModelSpecific, or the step throws to
                // the caller.
                if ((load == DataManager.WhatLoad.TemplateTo) || (load == DataManager.WhatLoad.EditTo))
                {
                    var x = arg[1] as CVM_SimpleItem;
                    var uriPath = ((VM_ModelSpecific)x.Root).URI_PATH;
                    record.IdRoot = 
                        RecentFiles.GetPathOnDataBase(uriPath, BaseStructAros.URI, Guid.Empty);
                    record.IdParent = (arg[0] as Record).CodeLink;
                }
            }
            catch (RuntimeBinderException)
            {
                // это можно не обрабатывать, вылезает глухой exception времени исполнения
            }
            // Runs after the try block: Division and Estimate come from arg[1]; if arg[1] is not an
            // IVM_ComplexityElement, the exception here reaches the caller.
            record.Division = (arg[1] as IVM_ComplexityElement).Division;
            record.Estimate = (arg[1] as IVM_ComplexityElement).Estimate;
            // A nonzero Medium on a code longer than two characters that starts with ФЕ or КР is
            // divided by 100: Medium 1500 on code ФЕ12 becomes 15.
            if ((record.Medium != default(decimal)) && ((record.Code.Length > 2) && ((record.Code.Substring(0, 2) == "ФЕ")|| ((record.Code.Substring(0, 2) == "КР")))))
            {
                record.Medium = record.Medium / 100;
            }
        }
    }
}
