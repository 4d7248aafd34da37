/*
 * Declares the reading entry points for a local estimate. ReadEstimate covers the whole estimate,
 * each Read method returns one kind of record such as a section, price, material, machine, charge,
 * ending or winter rise, and the SetValues overloads take an existing record, collection, line
 * info, cost formula or total. In this class every Read method returns null, every SetValues and
 * Write method returns without any effect, and the two settings readers return the default of
 * their type. Derived readers such as the act reader override these members, and calls through
 * this type dispatch to those overrides.
 */
using ArosCore;
using ArosCore.Classes;
using ArosCore.Classes.Estimate;
using ArosCore.Classes.LineInfo;
using ArosCore.Creators;
using ArosCore.Interfaces;
using ArosCore.Interfaces.Costs;
using ArosCore.Interfaces.Collections;
using ArosCore.Interfaces.Fields;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Collections;
using ArosCore.Interfaces.Records.Resources;
using ArosCommon;
using FenroTro;
using FenroTro.DaFile;

namespace EstimateLocalStreamer
{
    public class EstimateLocalReader : AbstractLoader
    {
        private IRecordCreator Generator { get; set; }

        /// <summary>
        /// This is a get-only virtual auto-property with no initializer and no constructor
        /// assigning it, so in this class it is always 0; the act reader overrides it to return 9.
        /// </summary>
        protected virtual int ConvertedOriginalVersion { get; }


        /// <summary>
        /// This returns null, and so does the act reader's override, so callers must handle a null
        /// estimate.
        /// </summary>
        public virtual IEstimateLocal ReadEstimate()
        {
            return null;
        }

        /// <summary>
        /// The method takes a counterpart and returns without reading anything or changing the
        /// counterpart.
        /// </summary>
        public virtual void Read(IСounterpart part)
        {
            
        }

        public virtual IEstimateSection ReadSection()
        {
            return null;
        }

        public virtual IEstimatePrice ReadPrice()
        {
            return null;
        }
        
        public virtual IEstimateMaterial ReadMaterial()
        {
            return null;
        }
        
        public virtual IEstimateMachine ReadMachine()
        {
            return null;
        }

        public virtual IEstimateTextRecord ReadText()
        {
            return null;
        }

        public virtual IEstimateIndex ReadIndex()
        {
            return null;
        }

        public virtual IEstimateCharge ReadCharge()
        {
            return null;
        }

        public virtual IEstimateEnding ReadEnding()
        {
            return null;
        }

        public virtual IEstimateJobRecord ReadJob()
        {
            return null;
        }

        /// <summary>
        /// Unlike most record SetValues overloads this one is public, so code outside the reader
        /// chain can call it; it leaves the job record unchanged.
        /// </summary>
        public virtual void SetValues(IEstimateJobRecord record)
        {
          
        }

        /// <summary>
        /// This method and ReadSpRecord both return null here.
        /// </summary>
        public virtual IEstimateEndingLine ReadNrRecord()
        {
            return null;
        }

        public virtual IEstimateEndingLine ReadSpRecord()
        {
            return null;
        }

        public virtual void SetValues(IEndingLine endingLine)
        {
            
        }

        protected virtual void SetValues(IEndingLineApplayInfo applayInfo)
        {
            
        }

        protected virtual void Write(IEndingLineFactors applayInfo)
        {
            
        }


        public virtual IEstimateRiseInWinter ReadRiseInWinter()
        {
            return null;
        }

        /// <summary>
        /// Overload resolution picks the most specific parameter type, so inside the class a call
        /// with a job record binds to the job record overload rather than to this one.
        /// </summary>
        protected virtual void SetValues(IEstimateRecord record)
        {
           
        }

        protected virtual void SetValues(IEstimateRecordCollection<IEstimateSection> collection)
        {
            
        }

        protected virtual void SetValues(IEstimateRecordCollection<IEstimateRecord> collection)
        {
            
        }

        protected virtual void SetValues(IEstimateRecordCollection<IEstimateIndex> collection)
        {
            
        }



        protected virtual void SetValues(IEstimateRecordCollection<IEstimateJobRecord> collection)
        {
            
        }

        protected virtual void SetValues(IEstimateRecordCollection<IEstimateMaterial> collection)
        {
            
        }

        protected virtual void SetValues(IEstimateRecordCollection<IEstimateMachine> collection)
        {
            
        }

        /// <summary>
        /// The Nr and Sp setters take separate names because both accept ending-line collections,
        /// and two overloads cannot share the same parameter type.
        /// </summary>
        public virtual void SetValuesNr(IEstimateRecordCollection<IEstimateEndingLine> collection)
        {

        }

        public virtual void SetValuesSp(IEstimateRecordCollection<IEstimateEndingLine> collection)
        {

        }

        /// <summary>
        /// This overload is public, which is why the act reader's override of it is public as well.
        /// </summary>
        public virtual void SetValues(IEstimateRecordCollection<IEstimateRiseInWinter> collection)
        {
            
        }

        public virtual void SetValues(ICoefficientsList list)
        {
            
        }



        protected virtual void SetValues(IEstimateRecordCollection<IEstimateCharge> collection)
        {
            
        }



        protected virtual void SetValues(IEstimateRecordCollection<IEstimateEnding> collection)
        {
            
        }



        public virtual void SetValues(IReferenceTypeInfoCollection collection)
        {
            
        }

        protected virtual void SetValues(IFormulaEnding formulaEnding)
        {
            
        }

        protected virtual void SetValues(IEstimateTotal total)
        {
            
        }

        protected virtual void SetValues(ILineInfo lineInfo)
        {
            
        }

        protected virtual void SetValues(IMainMaterialInfo lineInfo)
        {
            
        }

        protected virtual void SetValues(ICostFormula costFormula)
        {
            
        }



        protected virtual void SetValues(IMainMachineInfo lineInfo)
        {
            
        }

        protected virtual void SetValues(IReplacementsInfo<IEstimateMachine> lineInfo)
        {
            
        }

        protected virtual void SetValues(IReplacementsInfo<IEstimateMaterial> lineInfo)
        {
            
        }

        protected virtual void SetValues(IOceTotal cost)
        {
            
        }

        protected virtual void SetValues(IOceCost cost)
        {
            
        }

        protected virtual void SetValues(LetterRResourceVisibility visibility)
        {
            
        }

        /// <summary>
        /// This and ReadElectroReportSettings return the default of their type: null if it is a
        /// class, or a zero-filled value if it is a struct.
        /// </summary>
        protected virtual IndexSchemeInfo ReadIndexSchemeInfo()
        {
            return default(IndexSchemeInfo);
        }

        protected virtual ElectroReportSettings ReadElectroReportSettings()
        {
            return default(ElectroReportSettings);
        }
    }
}
