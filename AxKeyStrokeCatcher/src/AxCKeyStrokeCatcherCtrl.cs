/*
 * Exposes an ActiveX control to Windows Forms by deriving from AxHost, which creates the COM
 * object from the CLSID given to the base constructor. Once AxHost has created the control it
 * calls AttachInterfaces, which stores the control cast to IKeyStrokeCatcherCtrl in the ocx field.
 * Every property and the get_GetKeyName method forward straight to that stored interface, after
 * checking that ocx is not null. Because of this, members can be used only after the control has
 * been created; before then, or if the cast failed, each one throws InvalidActiveXStateException.
 */
#pragma warning disable 1591

namespace AxKeyStrokeCatcher
{
    using System;
    using System.Runtime.InteropServices;
    
    
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{1f851ea8-bd3d-4cf2-910f-8d91e4797389}")]
    public class AxCKeyStrokeCatcherCtrl : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces succeeds, and every member checks it before forwarding
        /// a call.
        /// </summary>
        private KeyStrokeCatcher.IKeyStrokeCatcherCtrl ocx;
        
        /// <summary>
        /// The CLSID string here matches the ClsidAttribute above, and AxHost uses it when it
        /// creates the COM object.
        /// </summary>
        public AxCKeyStrokeCatcherCtrl() : 
                base("1f851ea8-bd3d-4cf2-910f-8d91e4797389")
        {
        }
        
        /// <summary>
        /// DispId 1 ties this property to the control's dispatch member, and Hidden keeps the
        /// designer from persisting its value, so it must be set in code at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string KeyStrokeText
        {
            get
            {
                if ((this.ocx == null))
                {
                    // The PropertyGet kind records that it was a read that failed.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KeyStrokeText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.KeyStrokeText;
            }
            set
            {
                if ((this.ocx == null))
                {
                    // The PropertySet kind records that it was a write that failed, so a caller
                    // can tell reads from writes.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KeyStrokeText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.KeyStrokeText = value;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual uint VirtualKey
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VirtualKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VirtualKey;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VirtualKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VirtualKey = value;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual uint LParam
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LParam;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LParam = value;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual uint Modifier
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Modifier", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Modifier;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Modifier", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Modifier = value;
            }
        }
        
        /// <summary>
        /// Passes both arguments to the control without checking them and returns its string as is;
        /// it uses the same null guard, reported as MethodInvoke.
        /// </summary>
        public virtual string get_GetKeyName(uint virtualKey, uint modifier)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_GetKeyName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_GetKeyName(virtualKey, modifier);
        }
        
        /// <summary>
        /// AxHost calls this after creating the control, which is why ocx is null before then.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // If GetOcx's object cannot be cast, the exception is caught here and ocx stays null,
            // so the failure shows up later as InvalidActiveXStateException from whichever member
            // is used first.
            try
            {
                this.ocx = ((KeyStrokeCatcher.IKeyStrokeCatcherCtrl)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }
    }
}
#pragma warning restore 1591
