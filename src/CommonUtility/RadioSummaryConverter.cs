/*
 * Copies values from a Radio and its related entities into a RadioSummary. PopulateFromRadio reads
 * the radio through a RadioSummaryDataContext and uses PopulateColumns to copy attribute-mapped
 * columns from the radio, its group, its IP program system and its last job. It also sets
 * timestamps and type fields, then passes the working codeplug to PopulateFromCodeplug, which does
 * the same for the codeplug, its template and its configuration. PopulateColumns works by
 * reflection: each summary property marked with SummaryFieldDefinition names a source entity type
 * and the property to copy from.
 */
using System;
using System.Linq;
using System.Reflection;
using Pritatro.CommonCPS.Server.EntityModel;

namespace CommonUtility
{
    public class RadioSummaryConverter
    {
		/// <summary>
		/// Returns without touching the summary when the context holds no radio. When a group, IP
		/// program system, template or configuration is missing, its name fields are set to null
		/// rather than left with earlier values. A missing last job clears nothing.
		/// </summary>
		public static void PopulateFromRadio(RadioSummary changedRadioSummary, RadioSummaryDataContext rsDataContext)
		{
            // Check if the values we need are supplied, if not, retrieve it on demand  
            Radio changedRadio = rsDataContext.Radio;
			if (changedRadio == null)
			{
				return;
			}

			// Column fields which come form Radio
			PopulateColumns(changedRadioSummary, changedRadio);

			// Column fields not directly converted from Radio
			((IEntity)changedRadioSummary).Timestamp = ((IEntity)changedRadio).Timestamp;

			// Handle the Group
			Group group = rsDataContext.GetGroup();
			if (group != null)
			{
				PopulateColumns(changedRadioSummary, changedRadio.Group);
			}
			else
			{
				changedRadioSummary.GroupName = null;
			}

			// Handle the IPProgramSystem
			IPProgramSystem ipProgramSystem = rsDataContext.GetIPProgramSystem();
			if (ipProgramSystem != null)
			{
				PopulateColumns(changedRadioSummary, changedRadio.IPProgramSystem);
                // The runtime subclass of the IP program system selects the type value; a subclass
                // other than these three leaves IPProgramSystemType as it was.
                if (ipProgramSystem is IPProgramSystemOther)
                {
                    changedRadioSummary.IPProgramSystemType = Pritatro.CommonCPS.Server.CommonDBConstants.IPProgramSystemType.Other;
                }
                else if (ipProgramSystem is IPProgramSystemDMR3)
                {
                    changedRadioSummary.IPProgramSystemType = Pritatro.CommonCPS.Server.CommonDBConstants.IPProgramSystemType.DMR3;
                }
                else if (ipProgramSystem is IPProgramSystemLE)
                {
                    changedRadioSummary.IPProgramSystemType = Pritatro.CommonCPS.Server.CommonDBConstants.IPProgramSystemType.LE;
                }
            }
			else
			{
				changedRadioSummary.IPProgramSystemAlias = null;
				changedRadioSummary.IPProgramSystemType = null;
            }

			// Handle the LastJob
			ReadWriteJob lastJob = rsDataContext.GetReadWriteJob();

			// Needs no null guard, because PopulateColumns returns at once when the entity is
			// null.
			PopulateColumns(changedRadioSummary, changedRadio.LastJob);
			if (lastJob != null)
			{
				changedRadioSummary.LastJobTimestamp = ((IEntity)lastJob).Timestamp;
                if (lastJob.JobContainer != null)
                {
                    changedRadioSummary.LastJobName = lastJob.JobContainer.JobName;
                    changedRadioSummary.JobType = lastJob.JobContainer.JobType;
                }
			}


			// Handle the WorkingCodeplug
			Codeplug codeplug = rsDataContext.GetWorkingCodeplug();
			// Runs even when the radio has no working codeplug; PopulateFromCodeplug then returns
			// and leaves the codeplug, template and configuration fields unchanged.
			PopulateFromCodeplug(changedRadioSummary, codeplug, rsDataContext);
		}

		public static void PopulateFromCodeplug(RadioSummary changedRadioSummary, Codeplug codeplug, RadioSummaryDataContext rsDataContext)
		{
			if (codeplug == null)
			{
				return;
			}

			PopulateColumns(changedRadioSummary, codeplug);
            // The summary counts as having a PBA when the codeplug is a PBBCodeplug or, for any
            // codeplug type, when FileUuid is set.
            changedRadioSummary.IsHasPba = codeplug is PBBCodeplug || codeplug.FileUuid != null;
			changedRadioSummary.WorkingCodeplugTimestamp = ((IEntity)codeplug).Timestamp;

			// Handle Codeplug's Template
			Template template = rsDataContext.GetTemplate(codeplug);
			if (template != null)
			{
				// The template fields and name are read from the value the context returned.
				PopulateColumns(changedRadioSummary, template);
				changedRadioSummary.TemplateName = template.Name;
				changedRadioSummary.TemplateTimestamp = ((IEntity)template).Timestamp;
			}
			else
			{
				changedRadioSummary.TemplateName = null;
				changedRadioSummary.TemplateTimestamp = null;
			}

            // Handle Codeplug's Configuration
            Configuration configuration = rsDataContext.GetConfiguration(codeplug);
            
			if (configuration != null)
			{
				PopulateColumns(changedRadioSummary, configuration);
                // The uuid and options list come from the codeplug itself, not from the
                // configuration entity.
                changedRadioSummary.ConfigurationUuid = codeplug.ConfigurationUuid;
                changedRadioSummary.ConfigurationOptionsList = codeplug.ConfigurationOptionsList;
                changedRadioSummary.ConfigurationName = configuration.Name;
                // Without an extension record the current version stamp keeps its previous value.
                if (configuration.ConfigurationExt != null)
                {
                    changedRadioSummary.CurrentConfigurationVersionStamp = configuration.ConfigurationExt.VersionStamp;
                }
            }
            else
            {
                changedRadioSummary.ConfigurationName = null;
                changedRadioSummary.OriginalConfigurationVersionStamp = null;
                changedRadioSummary.CurrentConfigurationVersionStamp = null;
            }
        }

		/// <summary>
		/// Fills each summary property tagged with SummaryFieldDefinition whose source type equals
		/// the entity's type or is a base class of it, by reading the named property from the
		/// entity. Properties mapped to unrelated types are skipped, so one summary can be filled
		/// by several calls with different entities. The named property must exist on the entity
		/// type; otherwise GetProperty returns null and the GetValue call throws.
		/// </summary>
		public static void PopulateColumns(IEntity summary, IEntity entity)
		{
			// Both summary and entity must not be null
			if (summary == null || entity == null)
			{
				return;
			}

			Type summaryType = summary.GetType();
			Type entityType = entity.GetEntityType();

			var properties = summaryType.GetProperties().Where(prop => prop.IsDefined(typeof(SummaryFieldDefinition), false));
			foreach (var propertySource in properties)
			{
				var attributes = (SummaryFieldDefinition[])propertySource.GetCustomAttributes(
					typeof(SummaryFieldDefinition), true);

				// If a property carries several of these attributes, only the first one is used.
				var attribute = attributes.FirstOrDefault();
				if (attribute != null)
				{
					if ((entityType == attribute.SourceEntityType) || entityType.IsSubclassOf(attribute.SourceEntityType))
					{
						object val = entityType.GetProperty(attribute.SourceEntityPropertyName).GetValue(entity, null);
						propertySource.SetValue(summary, val, null);
					}
				}
			}
		}
	}

	/// <summary>
	/// Supplies the related entities that PopulateFromRadio and PopulateFromCodeplug need. Each
	/// getter here reads a navigation property of the radio or of the codeplug, and they are
	/// virtual so that a derived context can supply them another way. The radio-based getters
	/// assume Radio is not null, which PopulateFromRadio checks before it calls them.
	/// </summary>
	public class RadioSummaryDataContext
	{
        public Radio Radio { get; set; }

		public RadioSummaryDataContext(Radio changedRadio)
		{
			this.Radio = changedRadio;
		}

        public virtual Group GetGroup()
        {
			return this.Radio.Group;
		}

        public virtual IPProgramSystem GetIPProgramSystem()
        {
			return this.Radio.IPProgramSystem;
		}

        public virtual ReadWriteJob GetReadWriteJob()
        {
			return this.Radio.LastJob;
		}

        public virtual Codeplug GetWorkingCodeplug()
        {
			return this.Radio.WorkingCodeplug;
		}

        public virtual Template GetTemplate(Codeplug codeplug)
        {
            return codeplug.Template;
		}

		public virtual Configuration GetConfiguration(Codeplug codeplug)
		{
			return codeplug.Configuration;
		}
	}
}
