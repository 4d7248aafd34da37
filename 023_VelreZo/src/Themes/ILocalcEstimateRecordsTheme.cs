/*
 * Defines the brushes that paint a local estimate table: the header, row backgrounds chosen by row
 * kind, and text colours chosen by row state. Coefficient, take-down and index rows each get one
 * brush for each level they can sit at: main resource, freestanding resource, price, section and
 * estimate. So the same kind of row can look different at each level. Ending rows come in line,
 * section and estimate forms. Totals have a unit-cost brush and a full brush for both section and
 * estimate. Every member is a read-write WPF Brush, and the contract neither raises change
 * notifications nor forbids null.
 */
using System.Windows.Media;

// ReSharper disable once CheckNamespace
namespace VelreZo.Themes
{
    /// <summary>
    /// Marking and customer agreement are covered by three background brushes, one of them for a
    /// row in both states at once. A consumer therefore picks one brush instead of combining two:
    /// for example, a row that is both agreed and marked uses
    /// EstimateCommentedMarkedRowBackgroundBrush, not the marked brush or the agreed brush.
    /// Foreground brushes are separate properties from backgrounds, so a text state can be paired
    /// with any row-kind background. Such states include zero volume, CostNotFoundInCodificator,
    /// fixed, and non-editable act columns. Nothing here ties brushes to each other; each setter is
    /// independent.
    /// </summary>
    public interface ILocalcEstimateRecordsTheme
    {
        /// <summary>
        /// Цвет фона заголовка таблицы
        /// </summary>
        Brush GridHeaderBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки, которая согласована с заказчиком и отмечена
        /// </summary>
        Brush EstimateCommentedMarkedRowBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона отмеченной строки
        /// </summary>
        Brush EstimateMarkedRowBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки, которая согласована с заказчиком
        /// </summary>
        Brush EstimateCommentedRowBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет текста по умолчанию
        /// </summary>
        Brush EstimateDefaultCellForegroundBrush { get; set; }

        /// <summary>
        /// Цвет текста для комментариев согласода
        /// </summary>
        Brush EstimateCommentedRowForegroundBrush { get; set; }

        /// <summary>
        /// Цвет текста колонок акта не редактируемых
        /// </summary>
        Brush ActNoEditEstimatesColumnsForegroundBrush { get; set; }

        /// <summary>
        /// Цвет текста для строк с нулевыми объемами
        /// </summary>
        Brush EstimateZeroVolumeForegroundBrush { get; set; }

        /// <summary>
        /// Цвет текста для резурсов не найденных в кодификаторе
        /// </summary>
        Brush CostNotFoundInCodificatorForegroundBrush { get; set; }

        /// <summary>
        /// Цвет фона ячейки под курсором
        /// </summary>
        Brush CurrentCellBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет текста фиксации
        /// </summary>
        Brush FixedForegroundBrush { get; set; }


        /// <summary>
        /// Цвет фона строки раздела
        /// </summary>
        Brush SectionBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки подраздела
        /// </summary>      
        Brush SubSectionBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки текста
        /// </summary>
        Brush TextBackgroundBrush { get; set; }

                /// <summary>
        /// Цвет фона строки ресурса
        /// </summary>      
        Brush FreestandingMaterialBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки ресурса
        /// </summary>
        Brush FreestandingMachineBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки расценки
        /// </summary>      
        Brush PriceBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки средней зп   
        /// </summary>    
        Brush AverageWorkerBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки зп
        /// </summary>         
        Brush JobResourceBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки средней зп машинистов
        /// </summary>    
        Brush AverageMachinistBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки коэффициентов в ресурсе
        /// </summary>   
        Brush CoefficientInMainResourceBackgroundBrush { get; set; }

                /// <summary>
        /// Цвет фона строки коэффициентов в ресурсе
        /// </summary>   
        Brush CoefficientInFreestandingResourceBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки коэффициентов в расценке
        /// </summary>        
        Brush CoefficientInPriceBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки коэффициентов в разделе
        /// </summary>
        Brush CoefficientInSectionBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки коэффициентов в смете
        /// </summary>        
        Brush CoefficientInEstimateBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки удорожания в ресурсах
        /// </summary>       
        Brush TakeDownInMainResourceBackgroundBrush { get; set; }

                /// <summary>
        /// Цвет фона строки удорожания в ресурсах
        /// </summary>       
        Brush TakeDownInFreestandingResourceBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки удорожания в расценке
        /// </summary>         
        Brush TakeDownInPriceBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки удорожания в разделе
        /// </summary>   
        Brush TakeDownInSectionBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки удорожания в смете
        /// </summary>         
        Brush TakeDownInEstimateBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки индеснация в ресурсах
        /// </summary>     
        Brush IndexInMainResourceBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки индеснация в свободном ресурсе
        /// </summary>   
        Brush IndexInFreestandingResourceBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки индеснация в расценке
        /// </summary>              
        Brush IndexInPriceBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки индеснация в разделе
        /// </summary>        
        Brush IndexInSectionBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки индеснация в смете
        /// </summary>          
        Brush IndexInEstimateBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона основной строки материала
        /// </summary>     
        Brush MainMaterialBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона основной строки машины
        /// </summary>        
        Brush MainMachineBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона дополнительной строки груза в машине
        /// </summary>       
        Brush SupportMachineBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона дополнительной строки материала в груза
        /// </summary>       
        Brush SupportMaterialBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона результирующей строки строки
        /// </summary>        
        Brush LineEndingsBackgroundBrush { get; set; }
        
        /// <summary>
        /// Цвет фона результирующей строки на строке раздела
        /// </summary>        
        Brush EndingsInSectionBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона результирующей строки на строке сметы
        /// </summary>        
        Brush EndingsInEstimateBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки стоимости единицы в разделе
        /// </summary>
        Brush TotalCostUnitInSectionBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки стоимости в разделе
        /// </summary>
        Brush TotalInSectionBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки стоимости единицы в смете
        /// </summary>
        Brush TotalCostUnitInEstimateBackgroundBrush { get; set; }

        /// <summary>
        /// Цвет фона строки стоимости в смете
        /// </summary>
        Brush TotalInEstimateBackgroundBrush { get; set; }

    }
}
