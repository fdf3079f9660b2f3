CREATE TABLE ruteo (rto_tipo text, rto_activo boolean, rto_direccion_ip text, rto_sweb text);
INSERT INTO ruteo VALUES ('FE', true, 'http://127.0.0.1:8733/', 'SvcQXElectronicBilling.svc');
CREATE TABLE ptv_documento (doc_emp_id int, doc_id int, doc_estado_fe int, doc_usuario_modifica int,
    ter_identificacion text, ter_razonsocial text, PRIMARY KEY (doc_emp_id, doc_id));
