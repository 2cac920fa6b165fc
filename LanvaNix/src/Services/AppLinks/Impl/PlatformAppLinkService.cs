/*
 * Changes AppLinkService so links opened before anyone subscribes to AppLinkOpened are queued
 * instead of lost. When a handler is added, the queued links are delivered in arrival order.
 * Unlike the base class, this raises the event on the calling thread rather than posting it to the
 * main thread, and it changes the subscriber list under a lock.
 */
using System;
using System.Collections.Generic;
using LanvaNix.Services.AppLinks.Interfaces;
using LanvaNix.Services.AppLinks.Models;

namespace LanvaNix.Services.AppLinks.Impl
{
  public class PlatformAppLinkService : AppLinkService
  {
    protected Queue<AppLink> _appLinkQueue;

    protected EventHandler<AppLink> _appLinkOpened;
    protected object _appLinkOpenedLock = new object();

    public PlatformAppLinkService(IAppLinkParser appLinkParser) : base(appLinkParser) { }

    public override event EventHandler<AppLink> AppLinkOpened
    {
      add
      {
        lock (_appLinkOpenedLock)
        {
          _appLinkOpened += value;
        }

        OnAppLinkOpenedAdd();
      }
      remove
      {
        lock (_appLinkOpenedLock)
        {
          _appLinkOpened -= value;
        }
      }
    }

    protected override void InvokeAppLinkOpened(AppLink appLink)
    {
      // With no subscriber, the invocation list is null or empty, so the link waits in a queue
      // that is created only when first needed.
      if ((_appLinkOpened?.GetInvocationList()?.Length ?? 0) == 0)
      {
        // queue the AppLinks until someone subscribes to the event
        if (_appLinkQueue == null)
        {
          _appLinkQueue = new Queue<AppLink>();
        }

        _appLinkQueue.Enqueue(appLink);
      }
      else
      {
        _appLinkOpened?.Invoke(this, appLink);
      }
    }

    /// <summary>
    /// If there are any AppLinks in the backlog that could not be processed previously,
    /// process them now.
    /// </summary>
    protected virtual void OnAppLinkOpenedAdd()
    {
      if (_appLinkQueue != null)
      {
        // Runs after the new handler is attached, so the first subscriber gets the backlog in FIFO
        // order. The queue is then dropped, so later links go straight to handlers.
        while (_appLinkQueue.TryDequeue(out var appLink))
        {
          _appLinkOpened?.Invoke(this, appLink);
        }

        _appLinkQueue = null;
      }
    }
  }
}
