// The views name these namespaces in their usings; no type of theirs stands in them.
namespace DORBETRA.Olympus.Views.RecruitmentSelection.Testing { }
namespace DORBETRA.Olympus.Views.RecruitmentSelection.Masters { }
