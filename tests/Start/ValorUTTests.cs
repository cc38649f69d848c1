using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DefGen;
using LibDb;
using Xunit;

namespace Tests.Start {
   /// <summary>The tax unit's Insertar, as its menu runs it: the start date follows the 183-day rule, and a second unit of the same Gazette date is refused.</summary>
   [Collection("Db")]
   public class ValorUTTests : IDisposable {
      private readonly string mConnectionString = Db.ConnectionString;
      private readonly List<string> mMessages = new List<string>();

      public ValorUTTests() {
         LibDefGen.InitializeProgramInfo("Der", "3.79", "1.43", new DateTime(2024, 1, 1), "12:00 A.M.", "", "VE", 0);
         LibCurrentUser.UserName = "TEST";
         Db.ConnectionString = "Data Source=" + Path.Combine(Harness.NewFolder("valorut"), "Der.db");
         new clsValorUTNav().CreateTable(false);
         LibMsg.TestAnswer = (m, t, b) => { mMessages.Add(m); return DialogResult.OK; };
      }

      public void Dispose() {
         foreach (Form vForm in Application.OpenForms.Cast<Form>().ToList()) vForm.Dispose();
         LibMsg.TestAnswer = null;
         Db.ConnectionString = mConnectionString;
      }

      private static void Insert(DateTime valGaceta, string valMonto) {
         Der.clsValorUTMenu.Execute(LibEAccionSR.ToString(eAccionSR.Insertar));
         Form vInput = Application.OpenForms.Cast<Form>().Last(f => f is frmValorUTInput);
         ((DateTimePicker)vInput.Controls.Find("dtpFechaEnGacetaOficial", true)[0]).Value = valGaceta;
         vInput.Controls.Find("txtMontoUnidadTributaria", true)[0].Text = valMonto;
         ((Button)vInput.Controls.Find("btnStore", true)[0]).PerformClick();
      }

      [Fact]
      public void AUnitStartsInForce183DaysAfterItsGazetteAndIsEnteredOnce() {
         Insert(new DateTime(2011, 1, 5), "76");
         clsValorUTNav vNav = new clsValorUTNav();
         Assert.True(vNav.SearchByFechaEnGacetaOficial(new DateTime(2011, 1, 5), true));
         Assert.Equal(new DateTime(2011, 7, 7), vNav.FechaDeInicioDeVigencia);
         Assert.Equal(76m, vNav.MontoUnidadTributaria);

         Insert(new DateTime(2011, 1, 5), "70");
         Assert.Contains("ya fue introducida", mMessages.Last());
         Assert.Equal(0, Db.OpenResulsetAsTable("SELECT * FROM " + vNav.GetTableName() + " WHERE MontoUnidadTributaria = 70").Rows.Count);
      }
   }
}
