/*
 * Tags job executor classes and finds them. The attribute labels an executor with a PAC type and
 * connection method, and Match compares tags on both values. GetAllExecutorType collects every
 * concrete IJobExecutor in the executing assembly, and OperationProgress forwards progress
 * percentages for one work item to the GUI manager.
 */
using System;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using System.Reflection;
using System.Collections.Generic;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.UIController;
using Pritatro.Common.CommonLog;
using Pritatro.Common.ProxyCore.Service;

namespace Pritatro.Common.ProxyCore.Processor
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class JobExecutorCreateAttribute : Attribute
    {
        public PACType PAC { get; private set; }
        public ConnectionMethod ConnectionType { get; private set; }


        public JobExecutorCreateAttribute(PACType pac, ConnectionMethod type)
        {
            PAC = pac;
            ConnectionType = type;
        }

        /// <summary>
        /// The same instance gives true, and a null or non-attribute object gives false; otherwise
        /// both PAC and connection type must be equal.
        /// </summary>
        public override bool Match(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var the = obj as JobExecutorCreateAttribute;

            if (this == the)
            {
                return true;
            }

            if (the == null)
            {
                return false;
            }

            return (PAC == the.PAC && ConnectionType == the.ConnectionType);
        }

        /// <summary>
        /// Returns every non-abstract, non-interface type in this assembly that implements
        /// IJobExecutor, whether or not it carries this attribute.
        /// </summary>
        public static List<Type> GetAllExecutorType()
        {
            List<Type> typeList = new List<Type>();
            var asm = Assembly.GetExecutingAssembly();
            var myInterface = typeof(DPCommon.CommonCoreInterface.IJobExecutor);

            var types = asm.GetTypes();
            foreach (var type in types)
            {
                if (!myInterface.IsAssignableFrom(type) || type.IsInterface || type.IsAbstract)
                {
                    continue;
                }

                typeList.Add(type);
            }

            return typeList;
        }
    }


    class OperationProgress : DPCommon.CommonCoreInterface.IOperationEventHandler
    {
        private readonly Guid _guid;
        private readonly GUIManager _guiManager;
        /// <summary>
        /// Only the percentage is forwarded to the GUI for the stored work id; the status argument
        /// is ignored.
        /// </summary>
        public void OnProgress(int progress, ProgressStatus evtArgs)
        {
            _guiManager.UpdateGUIItemsProgress(_guid, progress);
        }

        public OperationProgress(Guid guid, GUIManager guiManager)
        {
            _guid = guid;
            _guiManager = guiManager;
        }
    }
}
