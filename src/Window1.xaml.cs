/*
 * Sends the text of TextBox1 as an inline document in an envelope to one fixed service name and
 * shows the reply's XML, a running send count and the elapsed milliseconds. Before the first send,
 * init stores the application's base directory as the ESB root path. A second button reformats the
 * input XML in place.
 */
using ESB.Core.Adaptors.Transport.RequestHandlerProxy;
using ESB.Core.Interfaces.Envelope;
using ESB.Core.Util;
using ESB.Core.XMLSchemaClasses;
using ESB.Core.XMLSchemaClasses.ESBEnvelope;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;

namespace SampleClient
{
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>
	public partial class Window1 : Window
	{
		/// <summary>
		/// Becomes true once init has stored the root path, so later clicks skip that step.
		/// </summary>
		private bool m_bInit;
		private  Sender m_oRhp;

		public Window1()
		{
			m_bInit = false;
			m_oRhp = new Sender();
            InitializeComponent();
        }

		private void Button1_Click(object sender, RoutedEventArgs e)
		{
			init();
		       
            Envelope env = new Envelope();
			Envelope resultEnv;
			Stopwatch work = new Stopwatch();   

			env.ServiceName = "au.com.keystroke.travel.Service1"; 
			env.AddDocument(new InlineDocument(TextBox1.Text,false),false);

            work.Start();
			// Blocks the UI thread until the reply arrives, and the cast assumes the reply is an
			// Envelope.
			resultEnv = (Envelope) m_oRhp.ProcessMsgSync (env);
            work.Stop();

            TextBox2.Text = resultEnv.XML;
            TextBox3.Text = Conversions.ToString(Conversions.ToDouble(TextBox3.Text) + 1);
            txtResponseTime.Text = work.ElapsedMilliseconds.ToString();  

        }

		public void init()
		{
			if (!m_bInit)
			{
                DirectoryInfo dir = new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory); 
                ESBGlobalVariables.ESBRootPath = dir.FullName;

                m_bInit = true;
            }
		}

		private void Button2_Click(object sender, RoutedEventArgs e)
		{
            XMLUtil oUtil = new XMLUtil();
			
			TextBox1.Text = oUtil.PrettyFormatXML(TextBox1.Text, true);
		}
	}
}
