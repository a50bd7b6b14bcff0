namespace Autodesk.AutoCAD.WebServices.Clients.RaaS
{
    using System;
    using System.Runtime.Serialization;
    using Autodesk.AutoCAD.Internal;

    /// <summary>
    /// Infomation for Render service submittion
    /// </summary>
    [Serializable]
    [DataContract]
    public class RaaSRendering
    {
        /// <summary>
        /// Enum-valued fields are kept as private strings so that an unfamiliar value from the
        /// service still deserializes. A status that was never set is left out of the JSON.
        /// </summary>
        [DataMember(Name = "Status", EmitDefaultValue = false)]
        private string mStatus;

        /// <summary>
        /// Job group ID
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string GroupId { get; set; }

        /// <summary>
        /// Job ID
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid? Id { get; set; }

        /// <summary>
        /// Job Message
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Message { get; set; }

        /// <summary>
        /// Job Status
        /// </summary>
        [IgnoreDataMember]
        public RaaSStatus Status
        {
            // Missing or unrecognized status text reads as RaaSStatus.Unknown.
            get { return RaaSEnumParser.ParseEnum<RaaSStatus>(mStatus, RaaSStatus.Unknown); }
            set { mStatus = value.ToString(); }
        }

        /// <summary>
        /// Result file Name
        /// </summary>
        [DataMember]
        public string ResultFileName { get; set; }

        /// <summary>
        /// Job Progress
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double Progress { get; set; }

        /// <summary>
        /// Job Queue Time
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int QueuedTime { get; set; }

        /// <summary>
        /// Option for progressive rendering Value
        /// </summary>
        [DataMember]
        public bool IsRenderProgressive { get; set; }

        /// <summary>
        /// Read back ignoring case, with Unkown as the fallback.
        /// </summary>
        [DataMember(Name = "RenderSettingName")]
        private string mRenderSettingName;
        /// <summary>
        /// Quality Level
        /// </summary>
        [IgnoreDataMember]
        public RaaSRenderSetting RenderSetting
        {
            get { return RaaSEnumParser.ParseEnum<RaaSRenderSetting>(mRenderSettingName, RaaSRenderSetting.Unkown); }
            // The setting name is sent in lower case; the getter ignores case, so a value set here
            // reads back unchanged.
            set { mRenderSettingName = value.ToString().ToLower(); }
        }

        /// <summary>
        /// Camera Name
        /// </summary>
        [DataMember]
        public string RenderCameraName { get; set; }

        [DataMember]
        public string RenderPreset { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// WorkerType is written twice: as the enum under Type and as text under TypeString. The
        /// getter reads only the text.
        /// </summary>
        [DataMember(Name = "TypeString")]
        private string mWorkTypeString;

        /// <summary>
        /// Work Type
        /// </summary>
        [DataMember(Name = "Type")]
        public RaaSWorkerType WorkerType
        {
            get { return RaaSEnumParser.ParseEnum<RaaSWorkerType>(mWorkTypeString, RaaSWorkerType.Unkown); }
            set { mWorkTypeString = value.ToString(); }
        }

        /// <summary>
        /// Kernel text outside RaaSKernelType reads as Unknown. The setter writes the exact enum
        /// name.
        /// </summary>
        [DataMember(Name = "RenderKernel")]
        private string mRenderingKernel;

        /// <summary>
        /// Render Kernal
        /// </summary>
        [IgnoreDataMember]
        public RaaSKernelType RenderKernel
        {
            get { return RaaSEnumParser.ParseEnum<RaaSKernelType>(mRenderingKernel, RaaSKernelType.Unknown); }
            set { mRenderingKernel = value.ToString(); }
        }

        /// <summary>
        /// Rendering Type
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string RenderingType { get; set; }

        /// <summary>
        /// Filename of the rendering scene
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Scene { get; set; }

        /// <summary>
        /// Path of storage on neonstorage after the asset has been uploaded.
        /// </summary>
        [DataMember]
        public RaaSStorage Storage { get; set; }
    }
}
