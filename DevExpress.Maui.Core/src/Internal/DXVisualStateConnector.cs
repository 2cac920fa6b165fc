/*
 * Provides animation helpers and a state machine that plays one visual-state transition at a time.
 * Animate wraps an element animation in a task, and Interpolate blends colors or numbers linearly.
 * The generic connector records the requested NextState and runs the changeState delegate for it.
 * When that run finishes, it starts another if a newer state arrived in the meantime, while Stop
 * and SkipAnimation end the run.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core.Internal {
	public static class DXVisualStateConnector {
		public static Task<bool> Animate(VisualElement x, string animationName, Action<double> callback, uint rate = 16, uint length = 250, EasingFunctionBase easing = null) {
			// A zero length jumps straight to the final frame and returns an already completed
			// task with false.
			if(length == 0) {
				callback(1);
				return Task.FromResult(false);
			}
			var task = new TaskCompletionSource<bool>();
			Easing _easing = (easing != null) ? new Easing(easing.Ease) : null;
			// The cancelled flag from the finish callback becomes the task result.
			x.Animate(animationName, callback, rate, length, _easing, (v, c) => task.SetResult(c));
			return task.Task;
		}
		public static Color Interpolate(Color @from, Color to, double transitionCoef) {
			return Color.FromRgba(
				@from.Red + transitionCoef * (to.Red - @from.Red),
				@from.Green + transitionCoef * (to.Green - @from.Green),
				@from.Blue + transitionCoef * (to.Blue - @from.Blue),
				@from.Alpha + transitionCoef * (to.Alpha - @from.Alpha)
			);
		}
		/// <summary>
		/// A coefficient of 0 gives from and 1 gives to; 0.25 between 10 and 20 gives 12.5.
		/// </summary>
		public static double Interpolate(double @from, double to, double transitionCoef) {
			return @from + (to - @from) * transitionCoef;
		}
	}
	public class DXVisualStateConnector<TState> {
		public delegate Task ChangeState(TState oldValue, TState newValue, bool useAnimation);
		CancellationTokenSource currentTask;
		readonly ChangeState changeState;
		readonly Action stop;
		public TState NextState { get; private set; }
		public TState CurrentState { get; private set; }
		public bool IsInProgress => currentTask != null;
		bool IsCompleted { get; set; }
		public DXVisualStateConnector(TState defaultState, ChangeState changeState, Action stop) {
			this.NextState = defaultState;
			this.CurrentState = defaultState;
			this.changeState = changeState;
			this.stop = stop;
		}
		public void Stop() {
			if(currentTask != null) {
				currentTask.Cancel();
				stop();
			}
			currentTask = null;
		}
		public void SkipAnimation() {
			Stop();
			TState oldValue = CurrentState;
			CurrentState = NextState;
			currentTask = null;
			changeState(oldValue, CurrentState, false);
			IsCompleted = true;
		}
		public void SetNextState(TState state, bool useAnimation = true) {
			if(!useAnimation) {
				Stop();
				NextState = state;
				SkipAnimation();
				return;
			}
			NextState = state;
			Update();
		}
		async void Update() {
			if(currentTask != null)
				return;
			if(IsCompleted && object.Equals(CurrentState, NextState))
				return;
			TState oldValue = CurrentState;
			CurrentState = NextState;
			IsCompleted = false;
			CancellationTokenSource task = new CancellationTokenSource();
			currentTask = task;
			await changeState(oldValue, CurrentState, true);
			// Stop and SkipAnimation clear currentTask, so a superseded run returns here without
			// touching state.
			if(currentTask != task)
				return;
			currentTask = null;
			IsCompleted = !task.IsCancellationRequested;
			// Restarts to pick up a NextState set during the run; the equality check above ends
			// the chain.
			if(IsCompleted)
				Update();
		}
	}
}
