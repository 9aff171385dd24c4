// Stand-in for the Microsoft Agent server (the ActiveX control that shows, animates and voices a
// character), which is not rebuilt here. It keeps the loaded characters by key, prints one line
// for each thing a character is asked to do, and completes requests in order on the UI thread a
// moment later, raising RequestComplete as the server does.
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace AgentObjects
{
    public class Agent
    {
        public event _AgentEvents_RequestCompleteEventHandler RequestComplete;
        public readonly AgentCharacters Characters;

        readonly Queue pending = new Queue();
        readonly Timer timer = new Timer();
        int last_request_id;

        public Agent()
        {
            Characters = new AgentCharacters(this);
            timer.Interval = 100;
            timer.Tick += new EventHandler(complete_next_request);
        }

        internal IAgentCtlRequest request(string what)
        {
            Console.WriteLine("Agent: " + what);
            AgentRequest request = new AgentRequest(++last_request_id);
            pending.Enqueue(request);
            timer.Start();
            return request;
        }

        internal void stop()
        {
            Console.WriteLine("Agent: stops every request");
            pending.Clear();
        }

        void complete_next_request(object sender, EventArgs e)
        {
            if (pending.Count == 0)
            {
                timer.Stop();
                return;
            }
            AgentRequest request = (AgentRequest)pending.Dequeue();
            if (RequestComplete != null)
                RequestComplete(request);
        }
    }

    public class AgentCharacters
    {
        readonly Agent agent;
        readonly Hashtable characters = new Hashtable();

        internal AgentCharacters(Agent agent)
        {
            this.agent = agent;
        }

        public IAgentCtlCharacterEx this[string key]
        {
            get { return (IAgentCtlCharacterEx)characters[key]; }
        }

        /// <summary>
        /// A null path loads the default character; a path that is not a readable file fails as a
        /// missing file does.
        /// </summary>
        public void Load(string key, string path)
        {
            if (path != null)
            {
                try
                {
                    File.OpenRead(path).Dispose();
                }
                catch (Exception e)
                {
                    throw new FileNotFoundException(e.Message, path);
                }
            }
            characters[key] = new AgentCharacter(agent);
            Console.WriteLine("Agent: character " + key + " loaded from " + (path ?? "the default character"));
        }

        public void Unload(string key)
        {
            characters.Remove(key);
            Console.WriteLine("Agent: character " + key + " unloaded");
        }
    }

    public class AgentCharacter : IAgentCtlCharacterEx, IAgentCtlBalloonEx
    {
        readonly Agent agent;
        bool visible;

        internal AgentCharacter(Agent agent)
        {
            this.agent = agent;
        }

        public IAgentCtlBalloonEx Balloon { get { return this; } }
        public int Style { get; set; }
        public bool Visible { get { return visible; } }
        public short Left { get; set; }
        public short Top { get; set; }
        public int LanguageID { get; set; }
        public string TTSModeID { get; set; }

        public IAgentCtlRequest Play(string Animation)
        {
            if (Animation.Equals("hide", StringComparison.OrdinalIgnoreCase))
                visible = false;
            return agent.request("plays " + Animation);
        }

        public void Stop(object Request)
        {
            agent.stop();
        }

        public IAgentCtlRequest Speak(object Text, object Url)
        {
            return agent.request("speaks " + Text);
        }

        public IAgentCtlRequest Show(object Fast)
        {
            visible = true;
            return agent.request("shows the character at " + Left + "," + Top);
        }
    }

    public class AgentRequest : IAgentCtlRequest
    {
        readonly int id;

        public AgentRequest(int id)
        {
            this.id = id;
        }

        public int ID { get { return id; } }
    }
}
