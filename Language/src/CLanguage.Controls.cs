using System;
using System.Xml;
using System.Windows.Forms;

namespace Language
{
	public partial class CLanguage
	{
		// One element per named control, its Name as the element name and its Text as
		// LanguageText; a ComboBox adds its items as Item0, Item1 ..., a StatusBar its panels,
		// and a container nests the elements of its own controls.
		private void SaveControls(Languages lang,Control.ControlCollection ctrls,XmlNode parentNode)
		{
			foreach(Control ctrl in ctrls)
			{
				if(ctrl.Name==null || ctrl.Name.Length==0) continue;

				XmlNode xn = doc.CreateNode(XmlNodeType.Element,ctrl.Name,"");
				XmlAttribute new_attr = doc.CreateAttribute("","LanguageText","");
				new_attr.Value=ctrl.Text;
				xn.Attributes.Append(new_attr);
				parentNode.AppendChild(xn);

				if(ctrl is ComboBox)
				{
					ComboBox cb = (ComboBox)ctrl;
					for(int i=0;i<cb.Items.Count;i++)
					{
						XmlNode item = doc.CreateNode(XmlNodeType.Element,"Item"+i.ToString(),"");
						XmlAttribute item_attr = doc.CreateAttribute("","LanguageText","");
						item_attr.Value=cb.Items[i].ToString();
						item.Attributes.Append(item_attr);
						xn.AppendChild(item);
					}
				}

				if(ctrl is StatusBar)
					SaveStatusBarPanels(lang,((StatusBar)ctrl).Panels,xn);

				if(ctrl.Controls.Count>0)
					SaveControls(lang,ctrl.Controls,xn);
			}
		}

		// Reads back what SaveControls writes: controls by Name, items and panels by position.
		// A control or item the file does not hold keeps its text.
		private void LoadControls(Languages lang,Control.ControlCollection ctrls,XmlNode parentNode)
		{
			foreach(Control ctrl in ctrls)
			{
				if(ctrl.Name==null || ctrl.Name.Length==0) continue;

				XmlNode xn = parentNode.SelectSingleNode(ctrl.Name);
				if(xn==null) continue;

				if(ctrl is ComboBox)
				{
					ComboBox cb = (ComboBox)ctrl;
					for(int i=0;i<cb.Items.Count;i++)
					{
						XmlNode item = xn.SelectSingleNode("Item"+i.ToString());
						if(item!=null) cb.Items[i]=item.Attributes["LanguageText"].Value;
					}
				}

				if(ctrl is StatusBar)
				{
					StatusBar sb = (StatusBar)ctrl;
					for(int i=0;i<sb.Panels.Count;i++)
					{
						XmlNode panel = xn.SelectSingleNode("Panel"+i.ToString());
						if(panel!=null) sb.Panels[i].Text=panel.Attributes["LanguageText"].Value;
					}
				}

				if(xn.Attributes["LanguageText"]!=null)
					ctrl.Text=xn.Attributes["LanguageText"].Value;

				if(ctrl.Controls.Count>0)
					LoadControls(lang,ctrl.Controls,xn);
			}
		}
	}
}
