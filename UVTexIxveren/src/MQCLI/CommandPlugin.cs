using System;
using System.Runtime.InteropServices;

namespace MQCLI.Plugins
{
    /// <summary>
    /// The base of a command plug-in: the host calls these members; every one has a neutral result
    /// until a plug-in overrides it.
    /// </summary>
    public unsafe class CommandPlugin : IInitialize, IExit, IActivate, IIsActivated,
        IOnNewDocument, IOnSaveDocument, IOnEndDocument,
        IOnMaterialModified, IOnUpdateMaterialList, IOnUpdateObjectList
    {
        /// <summary>Native copies of the names, kept for the life of the process as the host expects.</summary>
        static readonly IntPtr s_plugInName = Marshal.StringToHGlobalAnsi("UVTexIxveren");
        static readonly IntPtr s_enumString = Marshal.StringToHGlobalAnsi("UVTexIxveren");

        /// <summary>Non-zero tells the host the plug-in is ready.</summary>
        public virtual int Initialize() { return 1; }

        public virtual void Exit() { }

        /// <summary>Returns the requested flag: nothing is shown or hidden.</summary>
        public virtual int Activate(MQCDocument* doc, int flag) { return flag; }

        public virtual int IsActivated(MQCDocument* doc) { return 0; }

        public virtual void OnNewDocument(MQCDocument* doc, sbyte* filename, MQStationPlugin.NEW_DOCUMENT_PARAM* param) { }

        public virtual void OnSaveDocument(MQCDocument* doc, sbyte* filename, MQStationPlugin.SAVE_DOCUMENT_PARAM* param) { }

        public virtual void OnEndDocument(MQCDocument* doc) { }

        public virtual void OnMaterialModified(MQCDocument* doc) { }

        public virtual void OnUpdateMaterialList(MQCDocument* doc) { }

        public virtual void OnUpdateObjectList(MQCDocument* doc) { }

        /// <summary>The plug-in's name.</summary>
        public sbyte* GetPlugInName() { return (sbyte*)s_plugInName; }

        /// <summary>The name the host lists the command under.</summary>
        public sbyte* EnumString() { return (sbyte*)s_enumString; }
    }
}
