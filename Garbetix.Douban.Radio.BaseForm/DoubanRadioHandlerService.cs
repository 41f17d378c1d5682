/*
 * Serves as both the registry of handlers and a handler itself, so the form passes a song once and
 * reaches every registered handler. Handlers are keyed by Name: adding a second one with the same
 * name replaces the first, and removing an unknown name does nothing.
 */
using System.Collections.Generic;
using Garbetix.Douban.Radio.Assist;
using Garbetix.Douban.Radio.Handler;

namespace Garbetix.Douban.Radio.BaseForm
{
    /// <summary>
    /// Holds the handlers by Name and passes each song on to every one of them.
    /// </summary>
    public class DoubanRadioHandlerService : IHandlerService
    {
        private readonly Dictionary<string, IHandler> _handlers = new Dictionary<string, IHandler>();

        #region IHandlerService 成员

        public Dictionary<string, IHandler> Handlers
        {
            get { return _handlers; }
        }

        public void AddHandler(IHandler handler)
        {
            _handlers[handler.Name] = handler;
        }

        public void RemoveHandler(IHandler handler)
        {
            _handlers.Remove(handler.Name);
        }

        #endregion

        #region IHandler 成员

        public string Name
        {
            get { return "DoubanRadioHandlerService"; }
        }

        public void Hand(Song song)
        {
            // Calls run in the dictionary's order, and an exception from one handler stops the
            // loop. A handler must not add or remove handlers during the call, since changing a
            // dictionary while it is enumerated throws.
            foreach (IHandler handler in _handlers.Values)
            {
                handler.Hand(song);
            }
        }

        public void Drop(Song song)
        {
            foreach (IHandler handler in _handlers.Values)
            {
                handler.Drop(song);
            }
        }

        #endregion
    }
}
