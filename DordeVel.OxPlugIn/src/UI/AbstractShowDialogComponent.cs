/*
 * Base component that maps plug-in commands to forms. Subclasses register OxModalFormIdInfo
 * entries in Forms from SetModalFormIdInfo, which BeginInit calls. When the plug-in processor
 * calls Processing, the command id is looked up in Forms. Depending on the entry's form type, a
 * modal dialog is shown, an SDI form is opened through the windows form service, or an action hook
 * runs, and in each case an overridable hook runs first and can cancel by returning an error
 * result. Commands with no entry produce a message box, and the shared SDI helper and the Forms
 * list are released in ExpliciteDispose.
 */
#region / / / / / / / / / / Using directives / / / / / / / / / / 

using System;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.Utils;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using DordeVel.OxPlugIn.Resources;
using DordeVel.TorreVia;
using DordeVel.UI;
#pragma warning disable 1591

#endregion

namespace DordeVel.OxPlugIn.UI
{
	#region "				-=-=-=-=-=- AbstractShowDialogComponent -=-=-=-=-=-			"

	[ToolboxItem(false)]
	public abstract class AbstractShowDialogComponent : ITCComponent, IOxPlugInProcessorHandler
    {
		private IITCList<IOxModalFormIdInfo> _Forms;
		private OxSDIFormComponent sdiForm;
		
		/// <summary>
		/// Subclasses fill Forms here, for instance with entries built by the New...FormIdInfo
		/// factories below. It runs from BeginInit, so entries exist only after that call.
		/// </summary>
		protected abstract void SetModalFormIdInfo();
		
		#region properties
		
		[Browsable(false)]
		protected OxSDIFormComponent SdiForm
		{
			get { return this.sdiForm; }
		}
		
		#endregion

		#region Dispose

		protected override void ExpliciteDispose()
		{
			// The finally block makes base disposal run even if disposing the SDI helper or the
			// list throws. Each field is set to null after it is released.
			try
			{
				this.sdiForm.Dispose();
				this.sdiForm = null;
				
				this.Forms.Clear(true);
				this.Forms.Dispose();
				this._Forms = null;
			}
			finally 
			{
				base.ExpliciteDispose();
			}
		}

		#endregion

		#region Propriété

		protected virtual IITCList<IOxModalFormIdInfo> Forms
		{
			get { return this._Forms; }
		}
	
		#endregion

		#region constructors

		/// <summary>
		/// Both fields are created here, so Forms is non-null from construction until disposal. The
		/// parameterless constructor passes a null container.
		/// </summary>
		protected AbstractShowDialogComponent(IContainer container)
			: base(container)
        {		
			this._Forms = new ITCList<IOxModalFormIdInfo>();
			this.sdiForm = new OxSDIFormComponent();
        }

		protected AbstractShowDialogComponent()	: this(null)
		{
		}
		
		#endregion

		#region Méthodes
		
		/// <summary>
		/// The three factories wrap the id in an OxCommandId with an empty second Guid and the form
		/// type. They differ only in the OxPlugInFormType tag, which picks the branch taken in
		/// Processing.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, MemberAccess=true)]
		protected IOxModalFormIdInfo NewExecuteActionFormIdInfo(Guid id, Type typeOfModalForm)
		{
			return new OxModalFormIdInfo(new OxCommandId(id, Guid.Empty, typeOfModalForm), typeOfModalForm, OxPlugInFormType.ExecuteAction);				
		}

		[ReflectionPermission(SecurityAction.Assert, MemberAccess=true)]
		protected IOxModalFormIdInfo NewModalFormIdInfo(Guid id, Type typeOfModalForm)
		{
			return new OxModalFormIdInfo(new OxCommandId(id, Guid.Empty, typeOfModalForm), typeOfModalForm, OxPlugInFormType.ModalForm);				
		}

		[ReflectionPermission(SecurityAction.Assert, MemberAccess=true)]
		protected IOxModalFormIdInfo NewSDIFormIdInfo(Guid id, Type typeOfModalForm)
		{
			return new OxModalFormIdInfo(new OxCommandId(id, Guid.Empty, typeOfModalForm), typeOfModalForm, OxPlugInFormType.SDIForm);				
		}

		#endregion

		#region  IOxPlugIn

		protected virtual void DoInitialization(IOxPlugInProcessor processor)
		{
			
		}
		
		protected virtual void DoFinalization(IOxPlugInProcessor processor)
		{
			
		}
			
		#endregion

		#region IOxPlugInHandler Membres
				
		public bool IsDisposed
		{
			get { return base.ITCDisposing; }			
		}
		
		public void Initialization(IOxPlugInProcessor processor)
		{
			try
			{
				this.DoInitialization(processor);			
			}
			catch (Exception ex)
			{
				// The exception is wrapped with the hook's name so a failing override can be
				// identified.
				throw new OxOverrideTypeException("DoInitialization",ex);	
			}
		}
				
		public void Finalization(IOxPlugInProcessor processor)
		{
			try
			{
				this.DoFinalization(processor);			
			}
			catch (Exception ex)
			{
				throw new OxOverrideTypeException("DoFinalization",ex);	
			}
		}
		
		protected virtual IWindowsFormService GetWindowsFormService()
		{
			return OxAppDomainHelper.FindService<IWindowsFormService>(OxAppDomainManager.CurrentAppDomainContext, OxFindService.Root);			
		}

		protected virtual IResult DoOnProcessing(IOxModalFormIdInfo formInfo, IOxPlugInActionInfo action)
		{
			return null;
		}

		protected virtual IResult DoOnExecuteProcessingAction(IOxModalFormIdInfo formInfo, IOxPlugInActionInfo action)
		{
			return null;
		}

		/// <summary>
		/// Every path returns null, so the outcome is visible only through UI or exceptions.
		/// </summary>
		public IResult Processing(IOxPlugInActionInfo action)
		{
			// A command with no registered entry falls through to the message box branch below.
			IOxModalFormIdInfo formInfo = this._Forms.Find(action.CommandId);

			if (formInfo != null)
			{
				switch (formInfo.FormType)
				{
					case OxPlugInFormType.ModalForm:
						// The using statement tolerates a null hook result and disposes a non-null
						// one. An error result cancels the dialog, and the form itself is disposed
						// once ShowDialog returns.
						using (IResult res = this.DoOnProcessing(formInfo, action))
						{
							if (ResultServiceHelper.IsError(res))
								return null;
						}

						using (Form vie = formInfo.NewForm())
						{
							vie.ShowDialog();
						}
						break;
					case OxPlugInFormType.SDIForm:
						{
                            IWindowsFormService wfService;

							using (IResult res = this.DoOnProcessing(formInfo, action))
							{
								if (ResultServiceHelper.IsError(res))
									return null;
							}

						    // The service is resolved only after the hook succeeds. If none is
						    // found, an OxServiceTypeException naming the action text and id is
						    // thrown.
						    wfService = this.GetWindowsFormService();

						    if (wfService != null)
						        this.sdiForm.ShowSDIForm (wfService, formInfo.TypeOfForm);
						    else
						        throw new OxServiceTypeException(action.Text + "(" + action.Id.Id.ToString() + ") IWindowsFormService not defined (Processing.SDIForm)");
						}
						break;
					case OxPlugInFormType.ExecuteAction:
						// Execute actions open no form, so the hook is the whole action. Its
						// result is only checked for an error and then disposed.
						using (IResult res = this.DoOnExecuteProcessingAction(formInfo, action))
						{
							if (ResultServiceHelper.IsError(res))
								return null;
						}

						break;
					default:
						// Reached only for a form type value outside the three enum members, such
						// as an integer cast to the enum.
						throw new OxTechnicalException(formInfo.FormType.ToString());
				}
			}
			else
			{
				// This is also the path taken when BeginInit accepted an empty Forms list because
				// DataPlugMode was not Disabled.
				MessageBox.Show(SR.UnavailableFeature
                                , SR.DataPlug
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Asterisk);
			}

			return null;
		}
		
		#endregion

		#region ISupportInitialize Membres

		public void BeginInit()
		{
			this.SetModalFormIdInfo();
			
			// An empty registry is an error only when DataPlugMode is Disabled. In any other mode
			// the component loads with no forms.
			if ((this.Forms.Count == 0) && (OxAppDomainManager.CurrentAppDomainContext.DataPlugMode == DataPlugModeEnum.Disabled))
				throw new OxTechnicalException("Forms is Empty");
		}

		public void EndInit()
		{

		}

		#endregion
	}
	
	#endregion

	#region "				-=-=-=-=-=- OxModalFormIdInfo -=-=-=-=-=-			"
	
	[Serializable]
	public enum OxPlugInFormType {ModalForm, SDIForm, ExecuteAction}
	
	
	[Serializable]
	internal sealed class OxModalFormIdInfo : OxCommandIdInfo
                                   , IOxModalFormIdInfo
	{
		[ReflectionPermission(SecurityAction.Assert, MemberAccess=true)]
		private OxModalFormIdInfo()
		{
			
		}

		[ReflectionPermission(SecurityAction.Assert, MemberAccess=true)]
		public Form NewForm()
		{
			// ClassUtils.NewInstance builds the stored type. The cast throws InvalidCastException
			// if that type is not a Form.
			Form frm = (Form) ClassUtils.NewInstance(this.typeOfForm);
			
			// The command's Text, when STRUtils.IsNull reports it present, replaces whatever
			// caption the form set for itself.
			if (STRUtils.IsNull(this.Text) == false)
				frm.Text = this.Text;
				
			return frm;
		}

		private Type typeOfForm;
				
		public OxPlugInFormType FormType
		{
			get { return this.formType; }
		}
		private OxPlugInFormType formType;
		
		public Type TypeOfForm
		{
			get { return this.typeOfForm; }
		}

		#region .ctor

		[ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
		internal OxModalFormIdInfo(IOxCommandId uid
									, Type typeOfForm
									, OxPlugInFormType formType ) : base(uid, false)
		{
			// The constructor rejects a null form type, so NewForm and the SDI path never receive
			// null.
			if (typeOfForm == null)
			{
				throw new OxArgumentNullException("typeOfForm");
			}
			
			this.typeOfForm = typeOfForm;
			this.formType = formType;
		}

		#endregion
	}
	#endregion
}
