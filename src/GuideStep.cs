using GameLib.NotificationCenter;
using GuideUI;

/// <summary>
/// One step of the running guide, made by name from its config. Start shows the guide layer and
/// runs StepProcess; while running, UpdateStatus runs ProcessUpdateStatus each frame. When the
/// step's goal is met, StepEnd or HandlerStepComplete moves the guide on: to its next step, or to
/// its end after the last one.
/// </summary>
public class GuideStep
{
	private bool _running;

	public GuideStepConfig Config { get; private set; }

	public GuideConfig GuideConfig { get; private set; }

	protected GuideNodeLayer Layer
	{
		get { return Global.Instance.GuideLayer; }
	}

	public void Init(GuideStepConfig stepConfig, GuideConfig guideConfig)
	{
		Config = stepConfig;
		GuideConfig = guideConfig;
	}

	public void Start()
	{
		Layer.SetBackgroundVisible();
		Global.Instance.SetTouchStatus(GuideNodeLayerTouchStatus.Block);
		_running = true;
		StepProcess();
	}

	/// <summary>
	/// The step is done or dropped: it stops and leaves every notification it listens to.
	/// </summary>
	public void Stop()
	{
		_running = false;
		NotificationCenter.Default.RemoveRegister(this);
	}

	public void UpdateStatus()
	{
		if (_running)
		{
			ProcessUpdateStatus();
		}
	}

	public void ResetStatus()
	{
		_running = false;
	}

	public void ClearGuideData()
	{
		Stop();
	}

	public virtual void StepProcess()
	{
	}

	protected virtual void ProcessUpdateStatus()
	{
	}

	/// <summary>
	/// The user did what the step asks.
	/// </summary>
	public virtual void StepEnd()
	{
		HandlerStepComplete();
	}

	/// <summary>
	/// Runs once as the step completes, before the guide moves on.
	/// </summary>
	public virtual void StepComplete()
	{
	}

	/// <summary>
	/// Completes the step if it is the running step of the current guide, then starts the
	/// guide's next step (saving it as reached) or ends the guide after its last step.
	/// </summary>
	public void HandlerStepComplete()
	{
		if (!_running)
		{
			return;
		}
		_running = false;
		StepComplete();

		GuideDataHandler handler = DataHandler<GuideDataHandler>.Instance;
		GuideData guideData = handler.CurrentGuideData;
		if (guideData == null || guideData.GuideCurrentStep != this)
		{
			return;
		}
		if (guideData.IsLastStep)
		{
			guideData.EndGuide();
			return;
		}
		guideData.NextStep();
		handler.StepCompleteGuideData(guideData, guideData.GuideCurrentStep.Config.Id);
	}
}
