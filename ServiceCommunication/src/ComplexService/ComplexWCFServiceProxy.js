// Client proxy of IComplexWCFService on the internal path: each operation posts its arguments, by
// parameter name, to /ComplexWCFService_InternalService.axd/<Operation>.
Type.registerNamespace("ServiceCommunication.ComplexService");

ServiceCommunication.ComplexService.ComplexWCFService = {
    Save: function (variousEntities, succeededCallback, failedCallback, userContext) {
        ServiceCommunication.ComplexService.ComplexWCFService._invoke("Save", { variousEntities: variousEntities }, succeededCallback, failedCallback, userContext);
    },
    Save2: function (variousEntities, stringValue, various2, intValue, succeededCallback, failedCallback, userContext) {
        ServiceCommunication.ComplexService.ComplexWCFService._invoke("Save2", { variousEntities: variousEntities, stringValue: stringValue, various2: various2, intValue: intValue },
            succeededCallback, failedCallback, userContext);
    },
    SaveBusiness: function (business, succeededCallback, failedCallback, userContext) {
        ServiceCommunication.ComplexService.ComplexWCFService._invoke("SaveBusiness", { business: business }, succeededCallback, failedCallback, userContext);
    },
    SaveCustomer: function (customer, succeededCallback, failedCallback, userContext) {
        ServiceCommunication.ComplexService.ComplexWCFService._invoke("SaveCustomer", { customer: customer }, succeededCallback, failedCallback, userContext);
    },
    SaveVendor: function (vendor, succeededCallback, failedCallback, userContext) {
        ServiceCommunication.ComplexService.ComplexWCFService._invoke("SaveVendor", { vendor: vendor }, succeededCallback, failedCallback, userContext);
    },
    _invoke: function (operation, parameters, succeededCallback, failedCallback, userContext) {
        var request = new Sys.Net.WebRequest();
        request.set_url("/ComplexWCFService_InternalService.axd/" + operation);
        request.set_httpVerb("POST");
        request.get_headers()["Content-Type"] = "application/json; charset=utf-8";
        request.set_body(Sys.Serialization.JavaScriptSerializer.serialize(parameters));
        request.add_completed(function (executor) {
            var reply = executor.get_responseAvailable() ? executor.get_object() : null;
            if (executor.get_statusCode() === 200 && reply) {
                if (succeededCallback) succeededCallback(reply.d, userContext, operation);
            } else if (failedCallback) {
                failedCallback(new Sys.Net.WebServiceError(false, reply ? reply.d : "The server method '" + operation + "' failed.", null, null), userContext, operation);
            }
        });
        request.invoke();
    }
};
