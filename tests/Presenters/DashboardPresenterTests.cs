using System;
using System.Collections.Generic;
using System.Data;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using SecurityManager.Security;
using Tests.SqlServer;
using Xunit;

namespace Tests.Presenters
{
    // The recruiter dashboard as the page Dashboard_S drives its presenter: seed user 1 (person 1, administrator) of company 1.
    [Collection("SqlServer")]
    public class DashboardPresenterTests
    {
        public DashboardPresenterTests(SqlServerFixture fixture) { }

        static ViewProxy<IDashboard_SView> Page(int person)
        {
            var page = new ViewProxy<IDashboard_SView>();
            page["CurrentIdentity"] = new DorbetraIdentity { UserID = person, Id_Persona = person, Codigo_Rol = "FA" };
            page["CurrentCompanyConfiguration"] = new CompanyConfigurationData { CompanyID = 1, CompanyIdCalculate = 1 };
            page["ShowRequisition"] = true;
            return page;
        }

        // The first load binds the sections of the warnings the user chose (candidates in process, recent hirings) and no
        // others, the hiring types and the received requisitions, and tells whether the user is of human resources.
        [Fact]
        public void First_load_binds_the_chosen_warnings_and_the_requisitions()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Usuario_Tipo_Aviso]", "id_usuario", 1))
            {
                SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Usuario_Tipo_Aviso] (id_usuario, id_tipo_aviso) SELECT 1, id_tipo_aviso FROM [ElrerioUser].[Tipo_Aviso] WHERE codigo IN ('PEP', 'CR')");
                var page = Page(1);
                new Dashboard_SPresenter(page.View, false).Initialize();
                Assert.IsType<DataTable>(page["BindCandidatosEnProceso"]);
                Assert.IsType<DataTable>(page["BindContratacionesRecientes"]);
                Assert.Null(page["BindCandidatosVencidos"]);
                Assert.Null(page["HideWarningsTitle"]);
                Assert.NotEmpty((Dictionary<string, string>)page["BindRecruitmentTypes"]);
                Assert.IsType<DataTable>(page["BindRequisitions"]);
                Assert.NotNull(page["IsRH"]);
            }
        }

        // A requisition saved on the page gets its id back and reaches the receiver's list (person 6).
        [Fact]
        public void Saved_requisition_reaches_the_receivers_list()
        {
            var page = Page(1);
            new Dashboard_SPresenter(page.View, true);
            page["JobPositionID"] = 1; page["ReceiverPersonID"] = 6; page["RecruitmentTypeID"] = 1; page["CurrentStatusID"] = 1;
            page["EndDate"] = DateTime.Today.AddDays(20); page["NumberOfResources"] = 1; page["Salary"] = "100";
            page.Raise("SaveRequisition");
            int id = (int)page["RequisitionID"];
            try
            {
                var receiver = Page(6);
                receiver["AllRequisitions"] = true;
                new Dashboard_SPresenter(receiver.View, true);
                receiver.Raise("SearchRequisitions");
                Assert.Single(((DataTable)receiver["BindRequisitions"]).Select("id_requisicion = " + id));
            }
            finally
            {
                foreach (var table in new[] { "Requisicion_Flujo", "Requisicion" })
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[" + table + "] WHERE id_requisicion = @p0", id);
            }
        }
    }
}
