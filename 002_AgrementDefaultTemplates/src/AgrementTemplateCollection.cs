/*
 * Builds an in-memory list of eleven fixed contract templates. Each template pairs a constant Guid
 * and a title with document bytes read from a resource embedded in this assembly. Every new
 * collection instance runs the constructor, which calls LoadResource once per entry. Each instance
 * therefore holds its own freshly read byte arrays, in the order the entries are added.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace AgrementDefaultTemplates
{
  /// <summary>
  /// The setters are internal, so code outside this assembly can read a template but cannot change
  /// its values.
  /// </summary>
  public class AgrementTemplate
  {
    
    /// <summary>
    /// Uses the same Guid text as the template's resource file name, so it identifies both the
    /// entry and its embedded RTF file.
    /// </summary>
    public System.Guid Id { get; internal set; }
    
    public string Name { get; internal set; }
    
    public string Note { get; internal set; }
    
    /// <summary>
    /// Raw contents of the embedded RTF file; null when no resource with the expected name exists.
    /// </summary>
    public byte[] Bytes { get; internal set; }
  }
  
  /// <summary>
  /// Derives from List, so callers can add, remove or reorder entries after construction; only the
  /// constructor fills it.
  /// </summary>
  public class AgrementTemplateCollection : List<AgrementTemplate>
  {
    public AgrementTemplateCollection()
    {
      // The Guid literal and the resource name carry the same Guid text; changing one without the
      // other breaks the pairing.
      this.Add(new AgrementTemplate { Id = System.Guid.Parse("{b2f8289a-fd0a-4741-85e7-a98eab2b2e1a}"), Name = "Договор подряда на выполнение проектных и изыскательских работ", Note = string.Empty, Bytes = LoadResource("b2f8289a-fd0a-4741-85e7-a98eab2b2e1a.rtf"), });
      this.Add(new AgrementTemplate { Id = System.Guid.Parse("{c6cb91e3-cfd0-4597-85fb-957760d84d59}"), Name = "Договор подряда на выполнение работ по внутренней отделке здания", Note = string.Empty, Bytes = LoadResource("c6cb91e3-cfd0-4597-85fb-957760d84d59.rtf"), });
      this.Add(new AgrementTemplate { Id = System.Guid.Parse("{3e18079b-ee4d-431f-9c69-00cc625a1eaa}"), Name = "Договор подряда на монтаж оборудования", Note = string.Empty, Bytes = LoadResource("3e18079b-ee4d-431f-9c69-00cc625a1eaa.rtf"), });
      this.Add(new AgrementTemplate { Id = System.Guid.Parse("{aa242f41-d623-4447-9ce7-6e970d43c929}"), Name = "Договор субподряда на выполнение отдельных видов и комплексов работ", Note = string.Empty, Bytes = LoadResource("aa242f41-d623-4447-9ce7-6e970d43c929.rtf"), });
      this.Add(new AgrementTemplate { Id = System.Guid.Parse("{43934844-a655-4ee6-a77f-670768dd60e3}"), Name = "Договор бытового подряда", Note = string.Empty, Bytes = LoadResource("43934844-a655-4ee6-a77f-670768dd60e3.rtf"), });
      this.Add(new AgrementTemplate { Id = System.Guid.Parse("{30c18871-0f79-4a63-a87f-03847ed4b052}"), Name = "Договор подряда на строительно-отделочные работы", Note = string.Empty, Bytes = LoadResource("30c18871-0f79-4a63-a87f-03847ed4b052.rtf"), });
      this.Add(new AgrementTemplate { Id = System.Guid.Parse("{9ddd3dfd-a442-4fa2-a487-bb14485b6643}"), Name = "Договор подряда на выполнение работ и услуг", Note = string.Empty, Bytes = LoadResource("9ddd3dfd-a442-4fa2-a487-bb14485b6643.rtf"), });
      this.Add(new AgrementTemplate { Id = System.Guid.Parse("{28f7d03f-c088-4afd-9190-dc975591a220}"), Name = "Договор подряда на выполнение работы с использованием материала заказчика", Note = string.Empty, Bytes = LoadResource("28f7d03f-c088-4afd-9190-dc975591a220.rtf"), });
      this.Add(new AgrementTemplate { Id = System.Guid.Parse("{f9afa9dd-fb45-473b-9b67-6f0e4a3ae964}"), Name = "Договор подряда", Note = string.Empty, Bytes = LoadResource("f9afa9dd-fb45-473b-9b67-6f0e4a3ae964.rtf"), });
      this.Add(new AgrementTemplate { Id = System.Guid.Parse("{319f8420-507d-47de-99c4-fe23ce6a1294}"), Name = "Договор подряда (на выполнение подрядных работ)", Note = string.Empty, Bytes = LoadResource("319f8420-507d-47de-99c4-fe23ce6a1294.rtf"), });
      this.Add(new AgrementTemplate { Id = System.Guid.Parse("{e90d5006-e194-4896-afa5-25b1d7ae2eb5}"), Name = "Договор подряда на выполнение пуско-наладочных работ", Note = string.Empty, Bytes = LoadResource("e90d5006-e194-4896-afa5-25b1d7ae2eb5.rtf"), });
    }
    
    private static byte[] LoadResource(string id)
    {
      var assembly = Assembly.GetExecutingAssembly();
      // The full manifest name is the prefix plus the file name, e.g.
      // "AgrementDefaultTemplates.Templates.f9afa9dd-fb45-473b-9b67-6f0e4a3ae964.rtf";
      // GetManifestResourceStream returns null when no resource has exactly that name.
      using (var stream = assembly.GetManifestResourceStream("AgrementDefaultTemplates.Templates." + id))
      {
        if (stream != null)
        {
          // Copies the whole resource into memory so the returned array stays valid after the
          // using block disposes the stream.
          var data = new MemoryStream();
          stream.CopyTo(data);
          var bytes = data.ToArray();
          data.Close();
          return bytes;
        }
      }
      // Reached only when the resource is missing, so the template is still added, with null Bytes
      // and no exception.
      return null;
    }
  }
}
