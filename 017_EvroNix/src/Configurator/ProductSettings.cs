/*
 * The product as the running program describes itself: the product, copyright and company
 * attributes of its assembly (the entry assembly). A program without a product attribute is named
 * by its assembly name; a missing copyright or company reads as empty.
 */
using System;
using System.Reflection;
using SettingsInterfaces.Configurator;

namespace EvroNix.Configurator
{
	internal class ProductSettings : IProductSettings
	{
		private readonly Assembly _program = Assembly.GetEntryAssembly() ?? typeof(ProductSettings).Assembly;

		public string ProductName
		{
			get
			{
				var product = Find<AssemblyProductAttribute>();
				return product != null ? product.Product : _program.GetName().Name;
			}
		}

		public string Copyright
		{
			get
			{
				var copyright = Find<AssemblyCopyrightAttribute>();
				return copyright != null ? copyright.Copyright : string.Empty;
			}
		}

		public string Company
		{
			get
			{
				var company = Find<AssemblyCompanyAttribute>();
				return company != null ? company.Company : string.Empty;
			}
		}

		private T Find<T>() where T : Attribute
		{
			return (T)Attribute.GetCustomAttribute(_program, typeof(T));
		}
	}
}
