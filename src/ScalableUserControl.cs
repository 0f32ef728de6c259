/*
 * A user control that keeps its own DPI factor and rescales registered child controls when the
 * hosting RadForm's DPI changes. The constructor reads the starting factor from the window or the
 * monitor. Being parented under a RadForm attaches that form as the scaling model. UpdateScaling
 * scales each target by the ratio from the stored factor to the model's factor and then stores the
 * new one. While the form itself is performing a scale, the change handler only records the new
 * factor and scales no targets.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
	public class ScalableUserControl : UserControl, IScalingTargetProvider
	{
		/// <summary>
		/// Factor the targets are currently laid out for; 1.0 corresponds to 96 DPI.
		/// </summary>
		protected SizeF currentDpiFactor;
		private IComponentTreeHandler scalingModel;
		private IList<Control> scalingTargets;

		public ScalableUserControl()
		{
			if (TelerikHelper.IsWindows10AnniversaryUpdateOrHigher)
			{
				// E.g. a window at 144 DPI gives 144 / 96 = 1.5. Reading Handle here forces the
				// window handle to be created in the constructor.
				float dpiFactor = NativeMethods.GetDpiForWindow(this.Handle).ToInt32() / 96f;
				this.currentDpiFactor = new SizeF(dpiFactor, dpiFactor);
			}
			else
			{
				this.currentDpiFactor = NativeMethods.GetMonitorDpi(Screen.FromControl(this), NativeMethods.DpiType.Effective);
			}
		}

		protected override void OnParentChanged(System.EventArgs e)
		{
			base.OnParentChanged(e);

			RadForm radForm = this.FindForm() as RadForm;
			if (radForm != null)
			{
				this.ScalingModel = radForm;
			}
		}

		public IComponentTreeHandler ScalingModel
		{
			get
			{
				return this.scalingModel;
			}
			set
			{
				// Detaches from the old model first so a replaced form no longer drives this
				// control.
				if (this.scalingModel != null)
				{
					this.scalingModel.RootElement.DpiScaleFactorChanged -= this.ScalingTargetModel_DpiScaleFactorChanged;
				}

				this.scalingModel = value;

				if (this.scalingModel != null)
				{
					this.scalingModel.RootElement.DpiScaleFactorChanged += this.ScalingTargetModel_DpiScaleFactorChanged;
				}
			}
		}

		public IList<Control> ScalingTargets
		{
			get
			{
				if (this.scalingTargets == null)
				{
					this.scalingTargets = new List<Control>();
				}

				return this.scalingTargets;
			}
		}

		public virtual void UpdateScaling()
		{
			if (this.ScalingModel == null)
			{
				return;
			}

			SizeF newDpiFactor = this.ScalingModel.RootElement.DpiScaleFactor;
			if (newDpiFactor != this.currentDpiFactor)
			{
				// The relative step is used because targets are already scaled for the stored
				// factor; e.g. going from 1.0 to 1.5 scales by 1.5, and returning to 1.0 scales by
				// about 0.667.
				SizeF descaledNewDpiFactor = TelerikDpiHelper.DescaleSizeF(newDpiFactor, this.currentDpiFactor);
				foreach (Control scalingTarget in this.ScalingTargets)
				{
					scalingTarget.Scale(descaledNewDpiFactor);
				}

				this.currentDpiFactor = newDpiFactor;
			}
		}

		private void ScalingTargetModel_DpiScaleFactorChanged(object sender, System.EventArgs e)
		{
			RadForm radForm = this.FindForm() as RadForm;
			if (radForm != null && radForm.IsPerformingScale == true)
			{
				this.currentDpiFactor = this.ScalingModel.RootElement.DpiScaleFactor;
			}
		}
	}
}
