/*
 * Supplies the start-page images: a loading indicator, an unloading button and tiles for each
 * document type, several of which have a Stop counterpart. All members are read-write WPF
 * ImageSource values with no change notification.
 */
using System.Windows.Media;

namespace VelreZo.Themes
{
    /// <summary>
    /// ITheme inherits this contract, so every theme carries these start-page images as well as its
    /// own similarly named icons such as EstimateImageSource. The two sets are separate properties.
    /// </summary>
    public interface IMainPageIconsTheme
    {
        /// <summary>  
        /// Колёсико на стартовой странице           
        /// </summary>  

        ImageSource LoadingImageSource { get;set;}

        /// <summary>  
        /// Кнопка загрузки смет на стартовой странице           
        /// </summary>  
        ImageSource UnLoadingImageSource { get; set; }

        /// <summary>  
        /// Картинка энергетики на главной странице           
        /// </summary>  
        ImageSource EnergyInMainPageImageSource { get; set; }
        /// <summary>
        /// Stop counterpart of EnergyInMainPageImageSource; the contract does not say when either
        /// one is shown.
        /// </summary>
        ImageSource StopEnergyInMainPageImageSource { get; set; }
        
        /// <summary>  
        /// Картинка рабочей сметы на главной странице           
        /// </summary>  
        ImageSource EstimateInMainPageImageSource { get; set; }

        /// <summary>  
        /// Картинка свода смет на главной странице           
        /// </summary>  
        ImageSource SummaryInMainPageImageSource { get; set; }
        /// <summary>
        /// The summary, object and contract tiles also have Stop counterparts, while the estimate
        /// tile has none.
        /// </summary>
        ImageSource StopSummaryInMainPageImageSource { get; set; }
        
        /// <summary>  
        /// Картинка стройобъекта на главной странице           
        /// </summary>  
        ImageSource ObjectInMainPageImageSource {get;set;}
        ImageSource StopObjectInMainPageImageSource { get; set; }

        /// <summary>  
        /// Иконка Договора        
        /// </summary>  
        ImageSource ContractInMainPageImageSource { get;set;}
        ImageSource StopContractInMainPageImageSource { get; set; }

        /// <summary>  
        /// Иконка информации об объекте            
        /// </summary>  
        ImageSource InformInMainPageImageSource { get;set;}

        /// <summary>  
        /// Иконка информации о площадке            
        /// </summary>  
        ImageSource SiteInMainPageImageSource { get;set;}

        /// <summary>  
        /// Иконка формы в складе        
        /// </summary>  
        ImageSource StoreInMainPageImageSource { get;set;}

        /// <summary>  
        /// Иконка автообновления страницы на главной странице        
        /// </summary>  
        ImageSource AutoUpdateInMainPageImageSource { get; set; }
    }
}
